/*
 * Declares the asynchronous contract for monitoring schedules. Add, update, delete and restore
 * take the caller's UserPrincipalities, and both AddAsync and UpdateAsync return an int. Lookups
 * work by id or by name, and id-to-name listings cover sample types, templates, possible parents
 * and folder-scoped views. GetHierarchicalMonitoringScheduleForAsync and GetAssociationsAsync each
 * return related structure for one schedule id.
 */
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.MonitoringSchedules
{
    public interface IMonitoringScheduleManager
    {
        Task<int> AddAsync(MonitoringSchedule monitoringSchedule, UserPrincipalities userPrincipalities);

        Task DeleteAsync(int monitoringScheduleId, UserPrincipalities userPrincipalities);

        Task RestoreAsync(int monitoringScheduleId, UserPrincipalities userPrincipalities);

        Task<IEnumerable<KeyValuePair<int, string>>> GetAllSampleTypesAsync();

        Task<IEnumerable<KeyValuePair<int, string>>> GetAllSampleTemplatesAsync();

        Task<MonitoringSchedule> GetAsync(int monitoringScheduleId);

        Task<MonitoringSchedule> GetByNameAsync(string name);

        Task<IEnumerable<MonitoringSchedule>> GetDeletedAsync(UserPrincipalities userPrincipalities);

        /// <summary>
        /// GetHistoricAsync and GetAdHocAsync filter by both the caller and a folder id, returning
        /// id-to-name pairs.
        /// </summary>
        Task<IEnumerable<KeyValuePair<int, string>>> GetHistoricAsync(UserPrincipalities userPrincipalities, int folderId);

        Task<IEnumerable<KeyValuePair<int, string>>> GetAdHocAsync(UserPrincipalities userPrincipalities, int folderId);

        Task<HierarchicalMonitoringSchedule> GetHierarchicalMonitoringScheduleForAsync(int monitoringScheduleId);

        Task<IEnumerable<KeyValuePair<int, string>>> GetPossibleParentsAsync(ParentSearch searchParameters);

        /// <summary>
        /// The delay is derived from a MonitoringScheduleFrequency rather than from a schedule id,
        /// and comes back as a double.
        /// </summary>
        Task<double> GetMaxSampleDelayAsync(MonitoringScheduleFrequency monitoringScheduleFrequency);

        /// <summary>
        /// Returns only a bool for the schedule, not the visit records themselves.
        /// </summary>
        Task<bool> HasExistingVisitRecordsAsync(int monitoringScheduleId);

        Task<int> UpdateAsync(MonitoringSchedule monitoringSchedule, UserPrincipalities userPrincipalities);

        Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int monitoringScheduleId);

        Task<IEnumerable<KeyValuePair<int, string>>> GetWithDeletedVisitsAsync(UserPrincipalities userPrincipalities);
    }
}
