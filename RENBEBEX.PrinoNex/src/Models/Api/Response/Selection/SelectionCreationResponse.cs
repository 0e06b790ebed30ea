/*
 * Outcome of creating a selection: its id, a created flag and a name clash flag.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.Selection
{
    public class SelectionCreationResponse
    {
        public int SelectionId { get; set; }
        public bool Created { get; set; }
        public bool NameExists { get; set; }
    }
}
