/*
 * Links site ids to a visit through add, remove and a read of bare ids.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules
{
    public interface IVisitRecordSiteRepository
    {
        Task<IEnumerable<int>> GetForAsync(int visitId);
        Task AddAsync(int visitRecordId, int siteId);
        Task RemoveAsync(int visitRecordId, int siteId);
    }
}
