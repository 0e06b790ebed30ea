/*
 * Settings for the import summary widget, holding only a DatePeriod.
 */
using RENBEBEX.BOL.Domain.Enums.Obligations;

namespace RENBEBEX.BOL.Domain.Dashboards.ImportSummaryWidget
{
    public class ImportSummaryWidgetSettings
    {
        public DatePeriod DatePeriod { get; set; }
    }
}
