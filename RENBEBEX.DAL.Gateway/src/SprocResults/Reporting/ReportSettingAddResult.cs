/*
 * Single-column result that returns the id of an added report setting.
 */
namespace RENBEBEX.DAL.Gateway.SprocResults.Reporting
{
    public class ReportSettingAddResult
    {
        public int lReportSettingId { get; set; }
    }
}
