/*
 * Extends a list widget row with report availability and access flags; both access flags default
 * to true.
 */
using RENBEBEX.BOL.ClientData.Dashboard.ListWidget;

namespace RENBEBEX.BOL.ClientData.Dashboard.ReportWidget
{
    public class ReportWidgetDataRow : ListWidgetDataRow
    {
        public bool ReportUnavailable { get; set; }

        public bool AllowedAccess { get; set; } = true;

        public bool AllowedDatabaseAccess { get; set; } = true;
    }
}
