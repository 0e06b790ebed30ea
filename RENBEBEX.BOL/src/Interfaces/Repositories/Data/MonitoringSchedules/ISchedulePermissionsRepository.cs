/*
 * Declares two asynchronous contracts that are both keyed by a monitoring schedule id. The first
 * stores IncludedObject entries for variable suites, and the second links variable suite ids to
 * the schedule. Each offers a flat read and a hierarchical read, and every write takes a
 * UserPrincipalities for the acting user.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules
{
    public interface IMonitoringScheduleVariableSuiteInclusionRepository
    {
        Task AddAsync(int monitoringScheduleId, RENBEBEX.BOL.Domain.MonitoringSchedules.IncludedObject inclusion, UserPrincipalities userPrincipalities);
        Task<IEnumerable<RENBEBEX.BOL.Domain.MonitoringSchedules.IncludedObject>> GetForAsync(int monitoringScheduleId);
        Task<IEnumerable<RENBEBEX.BOL.Domain.MonitoringSchedules.IncludedObject>> GetHierarchicalForAsync(int monitoringScheduleId);
        /// <summary>
        /// This interface has no single-item removal, so inclusions for a schedule can only be
        /// cleared all at once.
        /// </summary>
        Task RemoveAllForAsync(int monitoringScheduleId, UserPrincipalities userPrincipalities);
    }

    public interface IMonitoringScheduleVariableSuiteRepository
    {
        Task AddAsync(int monitoringScheduleId, int variableSuiteId, UserPrincipalities userPrincipalities);
        /// <summary>
        /// The flat read yields InheritedItem and the hierarchical read yields HierarchicalItem,
        /// whereas both reads of the inclusion contract above return IncludedObject.
        /// </summary>
        Task<IEnumerable<RENBEBEX.BOL.Domain.MonitoringSchedules.InheritedItem>> GetForAsync(int monitoringScheduleId);
        Task<IEnumerable<RENBEBEX.BOL.Domain.MonitoringSchedules.HierarchicalItem>> GetHierarchicalForAsync(int monitoringScheduleId);
        Task RemoveAsync(int monitoringScheduleId, int variableSuiteId, UserPrincipalities userPrincipalities);
    }
}
