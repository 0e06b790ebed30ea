/*
 * Maps one kind of dashboard widget: a name, a default size, a renderer string and its
 * configuration, a default refresh interval, an optional minimum role and whether it can be
 * configured. It also collects the widgets of that type.
 */
using RENBEBEX.DAL.Gateway.Entities.Roles;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Gateway;

[Table(nameof(tblWidgetType))]
public class tblWidgetType
{
    /// <summary>
    /// Not generated by the database, so inserts must supply the id themselves.
    /// </summary>
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.None)]
    public int lWidgetTypeId { get; set; }

    public int lStatus { get; set; }

    [Required]
    [StringLength(200)]
    public string sWidgetName { get; set; } = null!;

    /// <summary>
    /// Default width and height, next to lDefaultUpdateFrequencyMinutes, the default refresh
    /// interval in minutes.
    /// </summary>
    public int lHeight { get; set; }
    public int lWidth { get; set; }

    [Required]
    [StringLength(500)]
    public string sWidgetRenderer { get; set; } = null!;

    public string? sWidgetRendererConfiguration { get; set; }

    public Guid? uMinimumRoleId { get; set; }

    public int lDefaultUpdateFrequencyMinutes { get; set; }
    public bool bConfigurable { get; set; }

    public virtual AspNetRole AspNetRole { get; set; } = null!;

    public virtual ICollection<tblDashboardWidget> tblDashboardWidgets { get; set; }

    /// <summary>
    /// Starts the widget collection empty so it can be used without a null check.
    /// </summary>
    public tblWidgetType()
    {
        tblDashboardWidgets = new HashSet<tblDashboardWidget>();
    }
}
