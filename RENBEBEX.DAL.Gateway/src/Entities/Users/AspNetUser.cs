/*
 * Extends the ASP.NET Core Identity user, keyed by Guid, with name, login and activity times. It
 * also adds audit columns renamed through Column attributes and four navigation collections. The
 * constructor stamps CreateDate and starts every collection empty. IsOnline derives presence from
 * LastActivityDate against a fixed twenty-minute window.
 */
using System.ComponentModel.DataAnnotations.Schema;
using RENBEBEX.DAL.Gateway.Entities.Dashboards;
using RENBEBEX.DAL.Gateway.Entities.UserGroups;
using Microsoft.AspNetCore.Identity;

namespace RENBEBEX.DAL.Gateway.Entities.Users;

public class AspNetUser : IdentityUser<Guid> {
    public AspNetUser() {
        // Local time with its offset. DateTimeOffset comparisons use the underlying instant, so
        // mixing this with UtcNow elsewhere still orders correctly.
        CreateDate = DateTimeOffset.Now;

        tblDashboards = [];
        tblDashboardUsers = [];
        tblUserHomepageFavourites = [];
        tblUserGroupUsers = [];
    }

    public string? FirstName { get; set; }

    public string? Surname { get; set; }

    public Guid? UniqueLoginGUID { get; set; }

    public DateTimeOffset? LastActivityDate { get; set; }

    public DateTimeOffset? CreateDate { get; set; }

    public DateTimeOffset? LastLoginDate { get; set; }

    public DateTimeOffset? LastPasswordChangedDate { get; set; }

    public string? Comment { get; set; }

    /// <summary>
    /// A user counts as online while their last activity lies within this span of the current time.
    /// </summary>
    private static TimeSpan _onlineFlagTimeout = new(0, 20, 0);

    public bool IsOnline {
        // If LastActivityDate is null, the lifted addition yields null and the comparison is
        // false, so the user reads as offline. Example: activity at 10:00 UTC gives true up to and
        // including 10:20 UTC, and false after that.
        get => LastActivityDate +
               _onlineFlagTimeout >= DateTimeOffset.UtcNow;
    }

    public bool Deactivated { get; set; }

    [Column("lStatusId")]
    public int Status { get; set; }

    [Column("bInternal")]
    public bool Internal { get; set; }

    [Column("uUpdateUserId")]
    public Guid? UpdateUserId { get; set; }

    [Column("dtUpdateDate")]
    public DateTimeOffset UpdateDate { get; set; }

    public virtual ICollection<tblDashboard> tblDashboards { get; set; }

    public virtual ICollection<tblDashboardUser> tblDashboardUsers { get; set; }

    public virtual ICollection<tblUserHomepageFavourite> tblUserHomepageFavourites { get; set; }

    public virtual ICollection<tblUserGroupUser> tblUserGroupUsers { get; set; }
}
