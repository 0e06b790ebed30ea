/*
 * Entity for tblDashboardRole linking a dashboard, by its int id, to an identity role, by its Guid
 * id, under its own lSharedItemID key.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using RENBEBEX.DAL.Gateway.Entities.Identity;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Gateway
{
    [System.ComponentModel.DataAnnotations.Schema.Table("tblDashboardRole")]
    public class tblDashboardRole
    {
        [Key]
        public int lSharedItemID { get; set; }

        public int lDashboardID { get; set; }

        public Guid RoleId { get; set; }


        /// <summary>
        /// Null until EF Core loads the related role.
        /// </summary>
        public virtual AspNetRole? AspNetRoles { get; set; }

        public virtual tblDashboard? tblDashboard { get; set; }

    }
}
