/*
 * Dashboard settings payload: name, description, default flag, owner, and the users, roles and
 * user groups it is shared with. Data-annotation validation rejects a missing name or a
 * non-positive id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.PrinoNex.Models.Api.DTOs
{
    public class SaveDashboardSettingsModel
    {
        /// <summary>
        /// Starts the three sharing lists empty, so they are non-null when no sharing is supplied.
        /// </summary>
        public SaveDashboardSettingsModel()
        {
            this.SharedWithRoles= new List<Guid>();
            this.SharedWithUserGroups = new List<int>();
            this.SharedWithUsers = new List<Guid>();
        }

        /// <summary>
        /// A DashboardId of 0, the int default when no value is set, fails this check and reports
        /// the AJAXErrorOccurred message.
        /// </summary>
        [Range(1, Int32.MaxValue, ErrorMessageResourceType = typeof(App_GlobalResources.String), ErrorMessageResourceName = "AJAXErrorOccurred")]
        public int DashboardId { get; set; }

        [Required(ErrorMessageResourceType = typeof(App_GlobalResources.String),
           ErrorMessageResourceName = "DashboardNameRequired")]
        public string Name { get; set; }
        public string Description { get; set; }
        public bool IsDefault { get; set; }
        public List<Guid> SharedWithUsers { get; set; }
        public List<Guid> SharedWithRoles { get; set; }
        public List<int> SharedWithUserGroups { get; set; }
        public IEnumerable<int> UserGroupOwners { get; } = new List<int>();
        public Guid Owner { get; set; }
    }
}
