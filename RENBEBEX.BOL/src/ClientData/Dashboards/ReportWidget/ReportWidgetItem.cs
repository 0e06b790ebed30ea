/*
 * One report entry shown in a report widget, with its dataset, database, latest file and sort
 * order; new items default to allowed access and an available report.
 */
namespace RENBEBEX.BOL.ClientData.Dashboards.ReportWidget
{
    public class ReportWidgetItem
    {
        public int Id { get; set; }

        public int DatasetId { get; set; }

        public int DatabaseId { get; set; }

        public string Name { get; set; } = string.Empty;

        public string LatestFile { get; set; } = string.Empty;

        public int Order { get; set; }

        public string DatasetName { get; set; } = string.Empty;

        public bool AllowedAccess { get; set; } = true;

        public bool ReportUnavailable { get; set; } = false;
    }
}
