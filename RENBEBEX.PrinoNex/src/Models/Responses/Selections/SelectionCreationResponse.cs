/*
 * Reports a selection create attempt: created flag, name clash flag and the new id.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Selections
{
    public class SelectionCreationResponse
    {
        public bool Created { get; set; }
        public bool NameExists { get; set; }
        public int SelectionId { get; set; }
    }
}
