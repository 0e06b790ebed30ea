/*
 * Holds ExcludedObject entries for a visit record. Entries are added one at a time but can only be
 * cleared together by RemoveAllAsync.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.MonitoringSchedules;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules
{
    public interface IVisitRecordSampleTemplateExclusionRepository
    {
        Task AddAsync(int visitRecordId, ExcludedObject exclusion);
        Task<IEnumerable<ExcludedObject>> GetForAsync(int visitRecordId);
        Task RemoveAllAsync(int visitRecordId);
    }
}
