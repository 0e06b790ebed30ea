/*
 * Declares folder management for monitoring schedules. It lists folders by state (active, all,
 * historic, pending, ad hoc) under the user's principalities, finds a folder by name, id or
 * schedule, saves and deletes folders, and adds schedules to or removes them from a folder.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules
{
    public interface IMonitoringScheduleFolderRepository
    {
        /// <summary>
        /// Only the active listing returns full folder objects. The other listings return id and
        /// name pairs.
        /// </summary>
        Task<IEnumerable<MonitoringScheduleFolder>> GetActiveAsync(UserPrincipalities userPrincipalities);

        Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync(UserPrincipalities userPrincipalities);

        Task<IEnumerable<KeyValuePair<int, string>>> GetHistoricAsync(UserPrincipalities userPrincipalities);

        Task<IEnumerable<KeyValuePair<int, string>>> GetPendingAsync(UserPrincipalities userPrincipalities);

        Task<IEnumerable<KeyValuePair<int, string>>> GetAdHocAsync(UserPrincipalities userPrincipalities);

        /// <summary>
        /// Unlike GetAsync, this lookup takes no principalities.
        /// </summary>
        Task<MonitoringScheduleFolder> GetByNameAsync(string name);
        
        Task<IEnumerable<KeyValuePair<int, string>>> GetForMonitoringScheduleAsync(int monitoringScheduleId);

        Task<int> SaveAsync(MonitoringScheduleFolder folder, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Adding to and removing from a folder take no principalities, unlike SaveAsync and the
        /// listings.
        /// </summary>
        Task AddToFolderAsync(int folderId, int monitoringScheduleId);

        Task DeleteAsync(int folderId);

        Task<MonitoringScheduleFolder> GetAsync(int folderId, UserPrincipalities userPrincipalities);

        Task RemoveFromFolderAsync(int folderId, int monitoringScheduleId);
    }
}
