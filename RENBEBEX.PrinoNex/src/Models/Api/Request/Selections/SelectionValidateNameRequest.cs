/*
 * Sends a candidate selection name with the id of the selection being checked.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.Selections
{
    public class SelectionValidateNameRequest
    {
        public string Name { get; set; }

        public int SelectionId { get; set; }
    }
}
