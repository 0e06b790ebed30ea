/*
 * Carries a report widget's id and title with the list of ReportWidgetItem entries it holds.
 */
using RENBEBEX.BOL.ClientData.Dashboards.ReportWidget;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models
{
    public class ReportWidgetSettingsViewModel
    {
        public int WidgetId { get; set; }

        public string WidgetTitle { get; set; }

        public List<ReportWidgetItem> Reports { get; set; }
    }
}
