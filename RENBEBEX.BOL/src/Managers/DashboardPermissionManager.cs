/*
 * Answers dashboard access and edit questions, and reads or updates which user groups own a
 * dashboard. Each call is delegated to a repository or to the associated-object update service.
 * Access is derived from the list of dashboards the user can see, not from a dedicated check.
 */
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards;
using RENBEBEX.BOL.Interfaces.Services.AssociatedObjects;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
namespace RENBEBEX.BOL.Managers
{
    public class DashboardPermissionManager : IDashboardPermissionManager
    {
        private readonly IDashboardRepository _dashboardRepository;
        private readonly IDashboardUserGroupOwnerRepository _dashboardUserGroupOwnerRepository;
        private readonly IAssociatedObjectUpdateService _associatedObjectUpdateService;

        public DashboardPermissionManager(IDashboardRepository dashboardRepository, IDashboardUserGroupOwnerRepository dashboardUserGroupOwnerRepository, IAssociatedObjectUpdateService associatedObjectUpdateService)
        {
            _dashboardRepository = dashboardRepository;
            _dashboardUserGroupOwnerRepository = dashboardUserGroupOwnerRepository;
            _associatedObjectUpdateService = associatedObjectUpdateService;
        }

        public bool HasAccess(UserPrincipalities userPrincipalities, int dashboardId)
        {
            // Loads the whole visible list for the principal and tests membership by id, so any id
            // not in that list yields false.
            return _dashboardRepository.GetForUserAsync(userPrincipalities, false).GetAwaiter().GetResult().Any(x => x.Id == dashboardId);
        }

        public Task<bool> CanEditAsync(UserPrincipalities userPrincipalities, int dashboardId)
        {
            return _dashboardRepository.CanEditAsync(userPrincipalities, dashboardId);
        }

        public Task<IEnumerable<int>> GetUserGroupOwnersAsync(int dashabordId)
        {
            return _dashboardUserGroupOwnerRepository.GetForAsync(dashabordId);
        }

        public async Task SaveAsync(int dashboardId, IEnumerable<int> userGroups)
        {
            // The update service receives the owner repository itself, along with the dashboard id
            // and the requested group ids, and applies the change through that repository.
            await _associatedObjectUpdateService.UpdateAsync(_dashboardUserGroupOwnerRepository, dashboardId, userGroups).ConfigureAwait(false);
        }
    }
}
