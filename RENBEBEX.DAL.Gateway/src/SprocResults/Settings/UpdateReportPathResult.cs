/*
 * Single-column result that returns the id of the updated report path row.
 */
namespace RENBEBEX.DAL.Gateway.SprocResults.Settings
{
    public class UpdateReportPathResult
    {
        public int lReportPathId { get; set; }
    }
}
