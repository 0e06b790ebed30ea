/*
 * Declares asynchronous folder operations for monitoring schedules. Add, edit and delete take the
 * folder or its id plus the caller's UserPrincipalities. Most listings return id-to-name pairs
 * rather than folder objects; GetActiveAsync is the one listing that returns full
 * MonitoringScheduleFolder objects.
 */
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.MonitoringSchedules
{
    public interface IMonitoringScheduleFolderManager
    {
        Task AddAsync(MonitoringScheduleFolder folder, UserPrincipalities userPrincipalities);

        Task DeleteAsync(int folderId, UserPrincipalities userPrincipalities);

        Task EditAsync(MonitoringScheduleFolder folder, UserPrincipalities userPrincipalities);

        Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync(UserPrincipalities userPrincipalities);

        Task<IEnumerable<MonitoringScheduleFolder>> GetActiveAsync(UserPrincipalities userPrincipalities);

        Task<IEnumerable<KeyValuePair<int, string>>> GetHistoricAsync(UserPrincipalities userPrincipalities);

        Task<IEnumerable<KeyValuePair<int, string>>> GetPendingAsync(UserPrincipalities userPrincipalities);

        Task<IEnumerable<KeyValuePair<int, string>>> GetAdHocAsync(UserPrincipalities userPrincipalities);

        Task<MonitoringScheduleFolder> GetByNameAsync(string name);

        Task<IEnumerable<KeyValuePair<int, string>>> GetForMonitoringScheduleAsync(int monitoringScheduleId);

        /// <summary>
        /// Takes one schedule id and a collection of folder ids. Unlike add, edit and delete, it
        /// takes no UserPrincipalities.
        /// </summary>
        Task UpdateAssociationsAsync(int monitoringScheduleId, IEnumerable<int> folderIds);
    }
}
