/*
 * Dashboard access rules: a synchronous access check, an async edit check, and reading or saving
 * the ids of the user groups that own a dashboard.
 */
using RENBEBEX.BOL.Domain.Users;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers
{
    public interface IDashboardPermissionManager
    {
        bool HasAccess(UserPrincipalities userPrincipalities, int dashboardId);

        Task<bool> CanEditAsync(UserPrincipalities userPrincipalities, int dashboardId);

        Task<IEnumerable<int>> GetUserGroupOwnersAsync(int dashabordId);

        Task SaveAsync(int dashboardId, IEnumerable<int> userGroups);
    }
}
