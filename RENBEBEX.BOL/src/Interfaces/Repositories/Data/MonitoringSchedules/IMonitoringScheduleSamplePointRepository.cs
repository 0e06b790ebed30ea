/*
 * Declares the sample point links of a monitoring schedule. Each add carries a sample status, a
 * sample type id and an order, and reads return id and name pairs, status items or a hierarchical
 * view.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules
{
    public interface IMonitoringScheduleSamplePointRepository
    {
        Task AddAsync(int monitoringScheduleId, int samplePointId, SampleStatus sampleStatus, int sampleTypeId, int order, UserPrincipalities userPrincipalities);

        Task<IEnumerable<KeyValuePair<int, string>>> GetForAsync(int monitoringScheduleId);

		Task<IEnumerable<SamplePointInheritedItem>> GetStatusForAsync(int monitoringScheduleId);

        Task<IEnumerable<HierarchicalSamplePoint>> GetHierarchicalForAsync(int monitoringScheduleId);

        /// <summary>
        /// There is no single removal, so changing one sample point means clearing all of them and
        /// adding the rest back.
        /// </summary>
        Task RemoveAllAsync(int monitoringScheduleId, UserPrincipalities userPrincipalities);
    }
}
