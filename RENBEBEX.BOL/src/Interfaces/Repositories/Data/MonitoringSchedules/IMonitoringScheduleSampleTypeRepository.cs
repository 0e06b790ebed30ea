/*
 * Declares the links between monitoring schedules and sample types. Adding and removing take the
 * user's principalities, and reads return inherited items or a hierarchical view.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules
{
    public interface IMonitoringScheduleSampleTypeRepository
    {
        Task AddAsync(int monitoringScheduleId, int sampleTypeId, UserPrincipalities userPrincipalities);
        /// <summary>
        /// Takes no schedule id and returns id and name pairs.
        /// </summary>
        Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync();
        Task<IEnumerable<InheritedItem>> GetForAsync(int monitoringScheduleId);
        Task<IEnumerable<HierarchicalItem>> GetHierarchicalForAsync(int monitoringScheduleId);
        Task RemoveAsync(int monitoringScheduleId, int sampleTypeId, UserPrincipalities userPrincipalities);
    }
}
