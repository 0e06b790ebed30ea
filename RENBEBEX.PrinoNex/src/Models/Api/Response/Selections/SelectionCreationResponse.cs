/*
 * Result of creating a selection: the selection id, whether it was created, and whether the name
 * already existed.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.Selections
{
    public class SelectionCreationResponse
    {
        public int SelectionId { get; set; }
        public bool Created { get; set; }
        public bool NameExists { get; set; }
    }
}
