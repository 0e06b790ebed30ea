/*
 * Entity for tblDashboardGroup linking one dashboard to one user group by id, under its own
 * lSharedItemID key.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Gateway
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tblDashboardGroup")]
    public class tblDashboardGroup
    {
        [Key]
        public int lSharedItemID { get; set; }

        public int lDashboardID { get; set; }

        public int lGroupID { get; set; }


        /// <summary>
        /// Nullable navigations stay null unless EF Core loads the related rows.
        /// </summary>
        public virtual tblDashboard? tblDashboard { get; set; }

        public virtual tblUserGroup? tblUserGroup { get; set; }

    }
}
