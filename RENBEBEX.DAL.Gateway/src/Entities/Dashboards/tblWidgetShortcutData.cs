using RENBEBEX.DAL.Gateway.Entities.Dashboards;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Gateway.Entities.Dashboards;

/// <summary>
/// Data for shortcuts on our 'Graphs & Shortcuts' dashboard widget (this feature is no longer supported).
/// </summary>
[Table(nameof(tblWidgetShortcutData))]
public class tblWidgetShortcutData
{
    [Key]
    public int lShortcutDataId { get; set; }

    /// <summary>
    /// Nametag of the shortcut.
    /// </summary>
    [Required]
    [StringLength(255)]
    public string sName { get; set; } = null!;

    /// <summary>
    /// Latest shortcut dataset URL.
    /// </summary>
    [Required]
    public string sLatestFile { get; set; } = null!;

    /// <summary>
    /// The shortcut dataset ID.
    /// </summary>
    public int lDatasetId { get; set; }


    /// <summary>
    /// Dashboard widget ID.
    /// </summary>
    public int lDashboardWidgetId { get; set; }

    /// <summary>
    /// The dataset database ID.
    /// </summary>
    public int lDatabaseId { get; set; }

    /// <summary>
    /// The order of the items on the widget.
    /// </summary>
    public int lOrder { get; set; }

    /// <summary>
    /// A shortcut belongs to one widget and also to one client database.
    /// </summary>
    public virtual tblDashboardWidget tblDashboardWidget { get; set; } = null!;

    public virtual tblDatabase tblDatabase { get; set; } = null!;
}
