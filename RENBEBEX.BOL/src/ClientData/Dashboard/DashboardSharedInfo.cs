/*
 * Pairs selected and unselected lists of users, roles and user groups for editing dashboard
 * sharing; the constructor leaves all six lists null, so callers must assign each before use.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.ClientData.WebsiteUsersAndLogins;
using RENBEBEX.BOL.List_Classes;

namespace RENBEBEX.BOL.ClientData.Dashboard
{
    public class DashboardSharedInfo
    {
        public List<User> UnselectedUsers { get; set; }
        public List<User> SelectedUsers { get; set; }
        public List<Role> UnselectedRoles { get; set; }
        public List<Role> SelectedRoles { get; set; }
        public List<UserGroup> UnselectedGroups { get; set; }
        public List<UserGroup> SelectedGroups { get; set; }

        public DashboardSharedInfo() { }
    }
}
