/*
 * Extends the list-widget row with two access flags that default to true and an unavailability
 * flag that defaults to false.
 */
using RENBEBEX.BOL.ClientData.Dashboards.ListWidget;

namespace RENBEBEX.BOL.ClientData.Dashboards.ReportWidget;

public class ReportWidgetDataRow : ListWidgetDataRow
{
	public bool AllowedAccess { get; set; } = true;

	public bool AllowedDatabaseAccess { get; set; } = true;

	public bool ReportUnavailable { get; set; }
}
