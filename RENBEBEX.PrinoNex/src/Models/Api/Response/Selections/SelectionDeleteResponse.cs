/*
 * Result of deleting a selection: a success flag and a list of messages. Messages stays null
 * unless it is set.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.Selections
{
    public class SelectionDeleteResponse
    {
        public bool Success { get; set; }
        public IEnumerable<string> Messages { get; set; }
    }
}
