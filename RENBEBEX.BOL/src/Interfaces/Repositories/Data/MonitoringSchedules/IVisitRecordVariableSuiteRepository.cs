/*
 * Links variable suite ids to a visit record through add, remove and a read of bare ids.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules
{
    public interface IVisitRecordVariableSuiteRepository
    {
        Task<IEnumerable<int>> GetForAsync(int visitId);
        Task AddAsync(int visitRecordId, int variableSuiteId);
        Task RemoveAsync(int visitRecordId, int variableSuiteId);
    }
}
