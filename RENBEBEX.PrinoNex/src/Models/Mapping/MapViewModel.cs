/*
 * Wraps a single DashboardWidget as the model for a map view.
 */
using RENBEBEX.BOL.ClientData.Dashboards;

namespace RENBEBEX.PrinoNex.Models.Mapping
{
    public class MapViewModel
    {
        public DashboardWidget Widget { get; set; }
    }
}
