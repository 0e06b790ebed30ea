/*
 * Single-column result that carries whether a dashboard can be edited.
 */
namespace RENBEBEX.DAL.Gateway.SprocResults.Dashboards
{
    public class CanEditDashboardResult
    {
        public bool CanEdit { get; set; }
    }
}
