/*
 * Reports a delete outcome with a success flag and optional messages.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Selections
{
    public class SelectionDeleteResponse
    {
        public bool Success { get; set; }
        public IEnumerable<string>? Messages { get; set; }
    }
}
