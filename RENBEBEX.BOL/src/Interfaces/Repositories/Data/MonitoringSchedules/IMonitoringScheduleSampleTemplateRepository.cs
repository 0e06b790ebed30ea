/*
 * Declares the sample template links of a monitoring schedule. Each is added with an order and
 * removed by template id, and reads return ordered inherited items or a hierarchical view.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules
{
    public interface IMonitoringScheduleSampleTemplateRepository
    {
        Task AddAsync(int monitoringScheduleId, int sampleTemplateId, int order, UserPrincipalities userPrincipalities);

        Task<IEnumerable<OrderedInheritedItem>> GetForAsync(int monitoringScheduleId);

        /// <summary>
        /// The one-argument overload offers no includeInvalidSampleTemplates choice.
        /// </summary>
        Task<IEnumerable<OrderedInheritedItem>> GetForAsync(int monitoringScheduleId, bool includeInvalidSampleTemplates);

        /// <summary>
        /// Takes no schedule id and returns id and name pairs.
        /// </summary>
        Task<IEnumerable<KeyValuePair<int, string>>> GetAllAsync();

        Task<IEnumerable<HierarchicalSampleTemplate>> GetHierarchicalForAsync(int monitoringScheduleId);

        Task RemoveAsync(int monitoringScheduleId, int sampleTemplateId, UserPrincipalities userPrincipalities);
    }
}
