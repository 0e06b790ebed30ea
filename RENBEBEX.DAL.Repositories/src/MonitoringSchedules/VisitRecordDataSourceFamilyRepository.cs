/*
 * Links data source families to a visit record, lists the linked family ids and removes links.
 * Each method wraps one context call in AsyncHelper.Async.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Interfaces.Repositories;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.DAL.Entities.MonitoringSchedules;

namespace RENBEBEX.DAL.Repositories.MonitoringSchedules;

public class VisitRecordDataSourceFamilyRepository : BaseRepository, IVisitRecordDataSourceFamilyRepository
{
    public VisitRecordDataSourceFamilyRepository(System.Lazy<DataDBContext> lazyContext) : base(lazyContext)
    {
    }
    
    public Task AddAsync(int visitRecordId, int dataSourceFamilyId)
    {
        return AsyncHelper.Async(() =>
        {
            Context.AddVisitRecordDataSourceFamily(visitRecordId, dataSourceFamilyId);
        });
    }
    
    public Task<IEnumerable<int>> GetForAsync(int visitId)
    {
        return AsyncHelper.Async(() =>
        {
            var families = Context.GetVisitRecordDataSourceFamilies(visitId);
            // Unlike VisitRecordContactRepository, there is no ToList here. The returned sequence
            // is a deferred projection over the context result and is evaluated when the caller
            // enumerates it.
            return families.Select(x => x.lSourceFamilyID);
        });
    }

    public Task RemoveAsync(int visitRecordId, int dataSourceFamilyId)
    {
        return AsyncHelper.Async(() =>
        {
            // Removal takes the same pair of ids that AddAsync stores.
            Context.RemoveVisitRecordDataSourceFamily(visitRecordId, dataSourceFamilyId);
        });
    }
}
