/*
 * Entity for tblDashboardUser linking a dashboard, by its int lDashboardID, to an identity user,
 * whose id lUserID is a Guid.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using RENBEBEX.DAL.Gateway.Entities.Identity;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Gateway
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tblDashboardUser")]
    public class tblDashboardUser
    {
        [Key]
        public int lSharedItemID { get; set; }

        public int lDashboardID { get; set; }

        public Guid lUserID { get; set; }


        /// <summary>
        /// Null until EF Core loads the related user.
        /// </summary>
        public virtual AspNetUser? AspNetUsers { get; set; }

        public virtual tblDashboard? tblDashboard { get; set; }

    }
}
