/*
 * Holds one row of three strings, UserIDs, RoleNames and GroupIDs, all typed as text.
 */
namespace RENBEBEX.DAL
{
    public class sproc_GetUsersRolesGroupsSelection_Result
    {
        public string UserIDs { get; set; } // UserIDs
        public string RoleNames { get; set; } // RoleNames
        public string GroupIDs { get; set; } // GroupIDs
    }
}
