/*
 * Declares variable inclusions for each monitoring schedule. They are added one at a time and read
 * directly or as a hierarchy.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules
{
    public interface IMonitoringScheduleVariableInclusionRepository
    {
        Task AddAsync(int monitoringScheduleId,
            IncludedObject inclusion,
            UserPrincipalities userPrincipalities);

        Task<IEnumerable<IncludedObject>> GetForAsync(int monitoringScheduleId);

        Task<IEnumerable<IncludedObject>> GetHierarchicalForAsync(int monitoringScheduleId);

        /// <summary>
        /// There is no single removal, so changing one inclusion means clearing all of them and
        /// adding the rest back.
        /// </summary>
        Task RemoveAllForAsync(int monitoringScheduleId,
            UserPrincipalities userPrincipalities);
    }
}
