/*
 * Maps one database connection entry: a description, server and database names, credentials held
 * as byte arrays, an authentication mode and a soft-delete flag. Its collections gather the
 * widgets, update flags, shortcut data and user group links that refer to it, and the constructor
 * starts them all empty.
 */
using RENBEBEX.DAL.Gateway.Entities.Dashboards;
using RENBEBEX.DAL.Gateway.Entities.Upgrades;
using RENBEBEX.DAL.Gateway.Entities.UserGroups;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Gateway;

[Table(nameof(tblDatabase))]
[PrimaryKey(nameof(lDatabaseId))]
public class tblDatabase
{
    public int lDatabaseId { get; set; }

    [Required]
    [StringLength(100)]
    public string Description { get; set; } = null!;

    [Required]
    [StringLength(100)]
    public string ServerName { get; set; } = null!;

    [Required]
    [StringLength(100)]
    public string DatabaseName { get; set; } = null!;

    /// <summary>
    /// Stored as binary data of at most 100 bytes each; IsPlainText and IsWinAuth are kept next to
    /// them as separate flags.
    /// </summary>
    [MaxLength(100)]
    public byte[]? Username { get; set; }

    [MaxLength(100)]
    public byte[]? Password { get; set; }

    public DateTime? dtUpdate { get; set; }

    /// <summary>
    /// Nullable, so a row can be marked true, false or neither, and a filter must decide how to
    /// treat null.
    /// </summary>
    public bool? bDeleted { get; set; }

    public bool IsPlainText { get; set; }
    public bool IsWinAuth { get; set; }

    public virtual ICollection<tblDashboardWidget> tblDashboardWidgets { get; set; }
    public virtual ICollection<tblDatabaseUpdateFlag> tblDatabaseUpdateFlags { get; set; }

    public virtual ICollection<tblWidgetShortcutData> tblWidgetShortcutDatas { get; set; }

    public virtual ICollection<tblUserGroupDatabase> tblUserGroupDatabases { get; set; }

    /// <summary>
    /// Initializes every navigation collection to an empty HashSet so a new entity can be used
    /// without null checks.
    /// </summary>
    public tblDatabase()
    {
        tblDashboardWidgets = new HashSet<tblDashboardWidget>();
        tblDatabaseUpdateFlags = new HashSet<tblDatabaseUpdateFlag>();
        tblWidgetShortcutDatas = new HashSet<tblWidgetShortcutData>();
        tblUserGroupDatabases = new HashSet<tblUserGroupDatabase>();
    }
}
