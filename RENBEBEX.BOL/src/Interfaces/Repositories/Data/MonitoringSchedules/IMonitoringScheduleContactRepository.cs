/*
 * Declares the links between monitoring schedules and contacts. Adding and removing take the
 * user's principalities, and reads return inherited items or a hierarchical view.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules
{
    public interface IMonitoringScheduleContactRepository
    {
        Task AddAsync(int monitoringScheduleId, int contactId, UserPrincipalities userPrincipalities);
        Task RemoveAsync(int monitoringScheduleId, int contactId, UserPrincipalities userPrincipalities);
        Task<IEnumerable<InheritedItem>> GetForAsync(int monitoringScheduleId);
        Task<IEnumerable<HierarchicalItem>> GetHierarchicalForAsync(int monitoringScheduleId);
    }
}
