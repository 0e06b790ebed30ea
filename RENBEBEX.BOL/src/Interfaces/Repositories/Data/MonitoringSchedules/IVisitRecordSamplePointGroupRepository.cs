/*
 * Links sample point group ids to a visit record through add, remove and a read of bare ids.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules
{
    public interface IVisitRecordSamplePointGroupRepository
    {
        Task AddAsync(int visitRecordId, int samplePointGroupId);
        Task<IEnumerable<int>> GetForAsync(int visitRecordId);
        Task RemoveAsync(int visitRecordId, int samplePointGroupId);
    }
}
