/*
 * Display name and file name for an obligation report.
 */
using BOL.ClientData.Reporting;
namespace RENBEBEX.PrinoNex.Models.Api.Response.Obligation
{
    public class ObligationReportResponse
    {

        public string DisplayName { get; set; }
        public string FileName { get; set; }
    }
}
