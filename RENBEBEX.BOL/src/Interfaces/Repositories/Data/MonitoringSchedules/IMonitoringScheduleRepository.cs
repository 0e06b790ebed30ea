/*
 * Declares the main store for monitoring schedules. It covers add, update, delete, restore, many
 * lookups (by id, name, condition, selection, obligation, mode and folder), hierarchy queries, and
 * reordering and synchronising steps. Add, update, delete, restore, reorder and the user-scoped
 * listings take UserPrincipalities. The single lookups by id or name do not.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules
{
    public interface IMonitoringScheduleRepository
    {
        /// <summary>
        /// Returns an int, as UpdateAsync does.
        /// </summary>
        Task<int> AddAsync(MonitoringSchedule monitoringSchedule, UserPrincipalities userPrincipalities);

        Task DeleteAsync(int monitoringScheduleId, UserPrincipalities userPrincipalities);

        Task RestoreAsync(int monitoringScheduleId, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Takes an int id, while GetMonitoringScheduleByIdAsync takes a long. Both return one
        /// schedule.
        /// </summary>
        Task<MonitoringSchedule> GetAsync(int monitoringScheduleId);

        /// <summary>
        /// GetByConditionAsync and GetNotInConditionAsync both take a condition id and together
        /// split the schedules into those inside the condition and those outside it.
        /// </summary>
        Task<IEnumerable<MonitoringSchedule>> GetByConditionAsync(int conditionId);

        Task<MonitoringSchedule> GetByNameAsync(string name);

        Task<IEnumerable<MonitoringSchedule>> GetNotInConditionAsync(int conditionId);

        Task<IEnumerable<MonitoringSchedule>> GetAllAsync(UserPrincipalities userPrincipalities);

        Task<IEnumerable<MonitoringSchedule>> GetDeletedAsync(UserPrincipalities userPrincipalities);

        Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int monitoringScheduleId);

        /// <summary>
        /// Takes a frequency object instead of a schedule id and returns the value as a double.
        /// </summary>
        Task<double> GetMaxSampleDelayAsync(MonitoringScheduleFrequency monitoringScheduleFrequency);

        Task<IEnumerable<MonitoringSchedule>> GetAllBySelectionIdAsync(int selectionId);

        Task<IEnumerable<MonitoringSchedule>> GetAllByObligationIdAsync(int obligationId, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Returns only schedule ids, not schedules. The mode is passed as a plain int.
        /// </summary>
        Task<IEnumerable<int>> GetByModeAsync(int mode, int dataSourceId, UserPrincipalities userPrincipalities);

        Task<MonitoringSchedule> GetFirstInHierarchyAsync(int monitoringScheduleId);

        Task<IEnumerable<KeyValuePair<int, string>>> GetHierarchyItemsInMultipleFoldersAsync();

        Task<MonitoringSchedule> GetMonitoringScheduleByIdAsync(long scheduleId);

        /// <summary>
        /// Unlike the folder repository's versions of these listings, this one and GetAdHocAsync
        /// also take a folder id.
        /// </summary>
        Task<IEnumerable<KeyValuePair<int, string>>> GetHistoricAsync(UserPrincipalities userPrincipalities, int folderId);

        Task<IEnumerable<KeyValuePair<int, string>>> GetAdHocAsync(UserPrincipalities userPrincipalities, int folderId);

        Task<IEnumerable<KeyValuePair<int, string>>> GetPossibleParentsAsync(ParentSearch searchParameters);

        Task ReorderObjectsAsync(int monitoringScheduleId, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Changes data without taking principalities. It takes a fromDate instead.
        /// </summary>
        Task SynchroniseSchedulesAsync(int monitoringScheduleId, DateTime fromDate);

        Task<int> UpdateAsync(MonitoringSchedule monitoringSchedule, UserPrincipalities userPrincipalities);

        Task<IEnumerable<KeyValuePair<int, string>>> GetWithDeletedVisitsAsync(UserPrincipalities userPrincipalities);
      
        Task<IEnumerable<MonitoringScheduleHierarchyItem>> GetHierarchyAsync(int monitoringScheduleId);
    }
}
