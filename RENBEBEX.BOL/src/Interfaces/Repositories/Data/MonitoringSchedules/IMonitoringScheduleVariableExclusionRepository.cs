/*
 * Declares variable exclusions for each monitoring schedule. They are added one at a time or in
 * bulk for a grid mode, and read directly or as a hierarchy.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules
{
    public interface IMonitoringScheduleVariableExclusionRepository
    {
        Task AddAsync(int monitoringScheduleId, ExcludedObject exclusion, UserPrincipalities userPrincipalities);
        /// <summary>
        /// Unlike AddAsync, it takes a GridMode instead of an ExcludedObject, so the caller does
        /// not supply the exclusions it adds.
        /// </summary>
        Task AddImpliedFromVariableSuitesAsync(int monitoringScheduleId, GridMode gridMode, UserPrincipalities userPrincipalities);
        Task<IEnumerable<ExcludedObject>> GetForAsync(int monitoringScheduleId);
        Task<IEnumerable<ExcludedObject>> GetHierarchicalForAsync(int monitoringScheduleId);
        /// <summary>
        /// There is no single removal, so changing one exclusion means clearing all of them and
        /// adding the rest back.
        /// </summary>
        Task RemoveAllForAsync(int monitoringScheduleId,
            UserPrincipalities userPrincipalities);
    }
}
