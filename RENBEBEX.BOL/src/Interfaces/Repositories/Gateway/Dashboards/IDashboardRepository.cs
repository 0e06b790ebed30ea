/*
 * Declares dashboard storage: creating by name, updating, deleting, and lookups by name, id or
 * data widget. It also declares edit and view permission checks and listings. Most calls take the
 * caller's UserPrincipalities, but DeleteAsync, GetForDataWidgetAsync and GetAllDashboardsAsync
 * take none.
 */
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards
{
    /// <summary>
    /// Defines the behaviour of a repository for fetching and saving details of a single dashboard
    /// </summary>
    public interface IDashboardRepository
    {
        Task<int> AddAsync(UserPrincipalities userPrincipalities, string name);
        /// <summary>
        /// UpdateAsync returns an int, unlike the void updates in most of the other repositories.
        /// </summary>
        Task<int> UpdateAsync(UserPrincipalities userPrincipalities, Dashboard dashboard);
        /// <summary>
        /// Deletion takes only the dashboard id, with no principalities.
        /// </summary>
        Task DeleteAsync(int dashboardId);
        Task<Dashboard?> GetByNameAsync(UserPrincipalities userPrincipalities, string name);
        Task<Dashboard?> GetForDataWidgetAsync(int databaseId, int dataWidgetId);
        /// <summary>
        /// Edit and view rights are checked by separate calls, each returning a bool for one
        /// dashboard.
        /// </summary>
        Task<bool> CanEditAsync(UserPrincipalities userPrincipalities, int dashboardId);
        Task<bool> CanViewAsync(UserPrincipalities userPrincipalities, int dashboardId);
        Task<Dashboard?> GetAsync(UserPrincipalities userPrincipalities, int dashboardId);
        Task<IEnumerable<Dashboard>?> GetAllForUserAsync(UserPrincipalities userPrincipalities);
        Task<IEnumerable<Dashboard>?> GetForUserAsync(UserPrincipalities userPrincipalities);
        /// <summary>
        /// This overload adds the ownedOnly flag to the one-argument GetForUserAsync.
        /// </summary>
        Task<IEnumerable<Dashboard>?> GetForUserAsync(UserPrincipalities userPrincipalities, bool ownedOnly);
        /// <summary>
        /// includeHomeDashboards decides whether home dashboards appear in the id/name list.
        /// </summary>
        Task<IEnumerable<KeyValuePair<int, string>>?> GetAllDashboardsAsync(bool includeHomeDashboards);
    }
}
