using RENBEBEX.DAL.Gateway.Entities.Identity;
using System;
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.DAL.Gateway
{
    /// <summary>
    /// UserID is both the key and the user's Guid, so each user has at most one settings row.
    /// </summary>
    public class tblUserPersonalSetting
    {
        [Key]
        public Guid UserID { get; set; }
        public Nullable<System.DateTime> dtNewsDateCaughtUpTo { get; set; }
        public Nullable<int> lCurrentDatabaseID { get; set; }
        /// <summary>
        /// Nullable, so a user may have no home page chosen and tlkpHomePage can then be null.
        /// </summary>
        public Nullable<int> lHomePageID { get; set; }

        /// <summary>
        /// Whether to update the members of the group when the user edits a dashboard. 1 means “Yes to all users”, 2 means "Yes to highest permission level, 3 means “No”
        /// </summary>
        public int lUpdateOnGroupSave { get; set; }

        public virtual tlkpHomePage tlkpHomePage { get; set; }

        public bool bIsSSOValid { get; set; }

        public string sSite { get; set; }

        /// <summary>
        /// Flag to control whether Sample Type column in sample point list is visible
        /// </summary>
        public Nullable<bool> bMDEShowSampleTypeColumn { get; set; }
        /// <summary>
        /// Flag to control whether all variables in sample point list are visible
        /// </summary>
        public Nullable<bool> bMDEShowAllVariables { get; set; }
        /// <summary>
        /// Flag to control whether sample references in sample point list are visible
        /// </summary>
        public Nullable<bool> bMDEShowSampleReferences { get; set; }
        /// <summary>
        /// Flag to control whether time column in sample point list is visible
        /// </summary>
        public Nullable<bool> bMDEShowTimeColumn { get; set; }
        /// <summary>
        /// Nullable, so a user may have no default dashboard.
        /// </summary>
        public Nullable<int> lDefaultDashboardId { get; set; }
    }
}
