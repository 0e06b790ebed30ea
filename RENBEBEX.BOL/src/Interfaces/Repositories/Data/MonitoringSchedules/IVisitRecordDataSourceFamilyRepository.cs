/*
 * Links data source family ids to a visit record. Writes take the visit record id and a family id,
 * and the read returns bare ids.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules
{
    public interface IVisitRecordDataSourceFamilyRepository
    {
        Task AddAsync(int visitRecordId, int dataSourceFamilyId);
        Task<IEnumerable<int>> GetForAsync(int visitId);
        Task RemoveAsync(int visitRecordId, int dataSourceFamilyId);
    }
}
