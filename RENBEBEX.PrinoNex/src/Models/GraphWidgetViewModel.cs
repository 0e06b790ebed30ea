using RENBEBEX.BOL.ClientData.Dashboards;
using RENBEBEX.DAL;

namespace RENBEBEX.PrinoNex.Models
{
    public class GraphWidgetViewModel
    {
        public DashboardWidget Widget { get; set; }
        /// <summary>
        /// Holds both the dashboard widget and the DAL data widget for one view.
        /// </summary>
        public RENBEBEX.DAL.tblDataWidget DataWidget { get; set; }
    }
}
