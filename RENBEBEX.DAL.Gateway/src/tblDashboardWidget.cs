/*
 * Maps one widget placed on a dashboard: its type, optional database, title, grid size and
 * position, a settings string, refresh interval and setup flag. It links to its dashboard,
 * database and widget type and to the shortcut data rows that reference it.
 */
using RENBEBEX.DAL.Gateway.Entities.Dashboards;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Gateway;

[Table(nameof(tblDashboardWidget))]
public class tblDashboardWidget
{
    [Key]
    public int lDashboardWidgetId { get; set; }

    public int lDashboardId { get; set; }
    public int? lDatabaseId { get; set; }
    public int lWidgetTypeId { get; set; }

    [Required]
    public string sTitle { get; set; } = null!;

    /// <summary>
    /// Size and grid position on the dashboard, stored as plain integers.
    /// </summary>
    public int lHeight { get; set; }
    public int lWidth { get; set; }
    public int lRow { get; set; }
    public int lColumn { get; set; }
    public string? sSetting { get; set; }
    public DateTime dtUpdate { get; set; }
    /// <summary>
    /// Minutes between refreshes of this widget, next to dtUpdate, the time of its last update.
    /// </summary>
    public int lUpdateFrequencyMinutes { get; set; }
    public int? lDataWidgetId { get; set; }
    public bool bSetup { get; set; }

    public virtual tblDashboard tblDashboard { get; set; } = null!;
    public virtual tblDatabase tblDatabase { get; set; } = null!;
    public virtual tblWidgetType tblWidgetType { get; set; } = null!;

    public virtual ICollection<tblWidgetShortcutData> tblWidgetShortcutDatas { get; set; }

    /// <summary>
    /// Starts the shortcut collection empty so a new widget can take shortcuts without a null
    /// check.
    /// </summary>
    public tblDashboardWidget()
    {
        tblWidgetShortcutDatas = new HashSet<tblWidgetShortcutData>();
    }
}
