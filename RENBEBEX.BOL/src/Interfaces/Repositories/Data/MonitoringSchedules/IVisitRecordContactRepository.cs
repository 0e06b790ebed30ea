/*
 * Keeps the set of contact ids attached to a visit record through add, remove and a read by visit
 * record id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules
{
    public interface IVisitRecordContactRepository
    {
        Task AddAsync(int visitRecordId, int contactId);
        Task RemoveAsync(int visitRecordId, int contactId);
        Task<IEnumerable<int>> GetForAsync(int visitRecordId);
    }
}
