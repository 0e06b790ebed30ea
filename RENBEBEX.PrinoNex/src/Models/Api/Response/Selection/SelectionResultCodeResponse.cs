/*
 * Success flag, error code and selection id from a selection operation.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.Selection
{
    public class SelectionResultCodeResponse
    {
        public bool Success { get; set; }
        public string ErrorCode { get; set; }
        public int SelectionId { get; set; }
    }
}
