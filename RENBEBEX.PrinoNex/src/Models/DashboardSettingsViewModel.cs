using Microsoft.AspNetCore.Mvc.Rendering;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENBEBEX.PrinoNex.Models
{
    public class DashboardSettingsViewModel
    {
        public string Name { get; set; }
        public string Description { get; set; }

        public bool IsDefault { get; set; }

        public Guid OwnerId { get; set; }

        /// <summary>
        /// True when at least one user, role or user group entry is selected. Recomputed on every
        /// read. Throws if any list it reaches is null, because Any is called on each. Stops at the
        /// first list that has a selection.
        /// </summary>
        public bool IsShared
        {
            get
            {
                return UsersAccess.Any(x => x.Selected) || RolesAccess.Any(x => x.Selected) || UserGroupsAccess.Any(x => x.Selected);
            }
        }

        /// <summary>
        /// A list of Users where they are the Owner of a User group
        /// </summary>
        public IEnumerable<SelectListItem> UserGroupOwners { get; set; }
        /// <summary>
        /// A list of all Users
        /// </summary>
        public IEnumerable<SelectListItem> AllUsers { get; set; }
        /// <summary>
        /// A list of Users that can access
        /// </summary>
        public IEnumerable<SelectListItem> UsersAccess { get; set; }
        /// <summary>
        /// a list of roles that can access
        /// </summary>
        public IEnumerable<SelectListItem> RolesAccess { get; set; }
        /// <summary>
        /// A list of user groups that can access
        /// </summary>
        public IEnumerable<SelectListItem> UserGroupsAccess { get; set; }
    }
}
