/*
 * Says whether a report token is active, with an optional ActiveDate.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.Security
{
    public class ReportTokenResponse
    {
        public bool TokenActive { get; set; }
        public DateTime? ActiveDate { get; set; }
    }
}
