/*
 * Links ordered sample templates to a visit record, with each link carrying an order value.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.MonitoringSchedules;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules
{
    public interface IVisitRecordSampleTemplateRepository
    {
        Task<IEnumerable<OrderedInheritedItem>> GetForAsync(int visitId);
        /// <summary>
        /// The one-argument overload takes no flag, while this one lets callers ask for invalid
        /// sample templates as well.
        /// </summary>
        Task<IEnumerable<OrderedInheritedItem>> GetForAsync(int visitId, bool includeInvalidSampleTemplates);
        Task AddAsync(int visitRecordId, int sampleTemplateId, int order);
        Task RemoveAsync(int visitRecordId, int sampleTemplateId);
    }
}
