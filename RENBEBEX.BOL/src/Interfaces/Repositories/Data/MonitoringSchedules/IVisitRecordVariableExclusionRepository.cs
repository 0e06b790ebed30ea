/*
 * Holds variable exclusions for a visit record, added one at a time or derived in bulk, and
 * cleared all together.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using RENBEBEX.BOL.Domain.MonitoringSchedules;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules
{
    public interface IVisitRecordVariableExclusionRepository
    {
        Task AddAsync(int visitRecordId, ExcludedObject exclusion);
        /// <summary>
        /// Adds exclusions derived from the visit's variable suites, using a GridMode to shape
        /// them.
        /// </summary>
        Task AddImpliedFromVariableSuitesAsync(int visitRecordId, GridMode gridMode);
        Task<IEnumerable<ExcludedObject>> GetForAsync(int visitRecordId);
        Task RemoveAllAsync(int visitRecordId);
    }
}
