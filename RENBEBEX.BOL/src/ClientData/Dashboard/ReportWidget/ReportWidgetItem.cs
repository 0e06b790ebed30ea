/*
 * Describes one report in a report widget: name, latest file, dataset and database, display order,
 * availability, and access, which defaults to true.
 */
using System.Web;

namespace RENBEBEX.BOL.ClientData.Dashboard.ReportWidget
{
    public class ReportWidgetItem
    {
        public string Name { get; set; }

        public string LatestFile { get; set; }

        public int DatasetId { get; set; }

        public string DatasetName { get; set; }

        public int DatabaseId { get; set; }

        public int Order { get; set; }

        public bool ReportUnavailable { get; set; }

        public bool AllowedAccess { get; set; } = true;
    }
}
