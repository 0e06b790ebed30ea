/*
 * Reports a selection action's success, an optional error code and the selection id.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Selections
{
    public class SelectionResultCodeResponse
    {
        public bool Success { get; set; }
        public string? ErrorCode { get; set; }
        public int SelectionId { get; set; }
    }
}
