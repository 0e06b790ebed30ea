/*
 * Carries the name for a new dashboard, defaulting to an empty string.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Dashboards
{
    public class AddDashboardRequest
    {
        public string Name { get; set; } = string.Empty;
    }
}
