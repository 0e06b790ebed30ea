/*
 * Placement and setup of one widget on a dashboard. It gives the grid column and row, width and
 * height, a title, an optional settings string, the refresh interval in minutes, the widget type
 * and a setup flag.
 */
using System.Diagnostics.CodeAnalysis;

namespace RENBEBEX.DAL.Gateway.Results.Dashboards;

[SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Old schema types")]
public class DashboardWidgetResult {
    public int lDashboardWidgetId { get; set; }

    public int lDashboardId { get; set; }

    /// <summary>
    /// The database and data widget ids are nullable, so a widget row may carry neither.
    /// </summary>
    public int? lDatabaseId { get; set; }

    public int? lDataWidgetId { get; set; }

    public int lColumn { get; set; }

    public int lHeight { get; set; }

    public int lRow { get; set; }

    public string? sSetting { get; set; }

    /// <summary>
    /// Defaults to empty, so the title is never null on a new instance.
    /// </summary>
    public string sTitle { get; set; } = string.Empty;

    public int lUpdateFrequencyMinutes { get; set; }

    public int lWidth { get; set; }

    public int lWidgetTypeId { get; set; }

    public bool bSetup { get; set; }
}
