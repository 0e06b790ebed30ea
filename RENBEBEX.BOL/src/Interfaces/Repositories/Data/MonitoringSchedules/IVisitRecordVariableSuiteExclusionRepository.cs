/*
 * Holds variable suite exclusions for a visit record. Entries are added one at a time and cleared
 * all at once.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.MonitoringSchedules;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules
{
    public interface IVisitRecordVariableSuiteExclusionRepository
    {
        Task AddAsync(int visitRecordId, ExcludedObject exclusion);
        Task<IEnumerable<ExcludedObject>> GetForAsync(int visitRecordId);
        Task RemoveAllAsync(int visitRecordId);
    }
}
