/*
 * Maps a row of table tblDashboard, holding its name, description, update time and owner, plus
 * navigation collections of linked groups, roles, users and widgets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using RENBEBEX.DAL.Gateway.Entities.Dashboards;
using RENBEBEX.DAL.Gateway.Entities.Users;

namespace RENBEBEX.DAL.Gateway;
[Table("tblDashboard")]
public class tblDashboard
{
    /// <summary>
    /// Each collection starts as an empty HashSet, so links can be added to a new dashboard without
    /// null checks.
    /// </summary>
    public tblDashboard()
    {
        tblDashboardGroups = new HashSet<tblDashboardGroup>();
        tblDashboardRoles = new HashSet<tblDashboardRole>();
        tblDashboardUsers = new HashSet<tblDashboardUser>();
        tblDashboardWidgets = new HashSet<tblDashboardWidget>();
    }

    [Key]
    public int lDashboardID { get; set; }

    public string sName { get; set; }

    public string sDescription { get; set; }

    public DateTime dtUpdate { get; set; }

    /// <summary>
    /// NotMapped keeps bDefault out of the table, so it is never saved or loaded and starts false
    /// on each instance.
    /// </summary>
    [NotMapped]
    public bool bDefault { get; set; }

    public Guid OwnerUserID { get; set; }

    public virtual AspNetUser AspNetUsers { get; set; }

    public virtual ICollection<tblDashboardGroup> tblDashboardGroups { get; set; }

    public virtual ICollection<tblDashboardRole> tblDashboardRoles { get; set; }

    public virtual ICollection<tblDashboardUser> tblDashboardUsers { get; set; }

    public virtual ICollection<tblDashboardWidget> tblDashboardWidgets { get; set; }
}
