/*
 * Holds a report widget's id, its title and a get-only, initially empty list of ReportWidgetItem
 * entries from the client data namespace.
 */
#nullable enable
using RENBEBEX.BOL.ClientData.Dashboards.ReportWidget;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.Dashboards.ReportWidget
{
    public class ReportWidgetData
    {
        public int Id { get; set; }
        public string Title { get; set; } = string.Empty;
        public ICollection<ReportWidgetItem> Reports { get; } = new List<ReportWidgetItem>();
    }
}
