/*
 * Declares sample template exclusions for each monitoring schedule. They are added one at a time
 * and read directly or as a hierarchy.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules
{
    public interface IMonitoringScheduleSampleTemplateExclusionRepository
    {
        Task AddAsync(int monitoringScheduleId,
            ExcludedObject exclusion,
            UserPrincipalities userPrincipalities);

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
