using RENBEBEX.BOL.ClientData.Dashboards;

namespace RENBEBEX.PrinoNex.Models
{
    /// <summary>
    /// Pairs a widget with its type; nothing here checks that they match.
    /// </summary>
    public class DashboardWidgetViewModel
    {
        public DashboardWidget Widget { get; set; }

        public WidgetType WidgetType { get; set; }
    }
}
