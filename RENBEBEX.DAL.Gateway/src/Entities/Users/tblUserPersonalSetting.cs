/*
 * Per-user settings row keyed by the user's Guid. It holds the current database, home page,
 * default dashboard, culture and several display flags, plus update audit fields.
 */
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.DAL.Gateway.Entities.Users;

public class tblUserPersonalSetting {
    [Key]
    public Guid UserID { get; set; }

    public DateTime? dtNewsDateCaughtUpTo { get; set; }

    public int? lCurrentDatabaseID { get; set; }

    public int? lHomePageID { get; set; }

    public int lUpdateOnGroupSave { get; set; }

    public virtual tlkpHomePage tlkpHomePage { get; set; } = null!;

    public bool bIsSSOValid { get; set; }

    /// <summary>
    /// Non-nullable by type but initialised with null!, so a new instance holds null here until it
    /// is set.
    /// </summary>
    public string sSite { get; set; } = null!;

    /// <summary>
    /// These MDE flags are nullable bools, so null is a third state separate from true and false.
    /// </summary>
    public bool? bMDEShowSampleTypeColumn { get; set; }

    public bool? bMDEShowAllVariables { get; set; }

    public bool? bMDEShowSampleReferences { get; set; }

    public bool? bMDEShowTimeColumn { get; set; }

    public int? lDefaultDashboardId { get; set; }

    public string? sCulture { get; set; }

    public DateTime dtUpdateDate { get; set; }

    public Guid uUpdateUserID { get; set; }
}
