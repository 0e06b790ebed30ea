/*
 * Links contacts to a visit record, removes them and lists their ids. Each method wraps one
 * context call in AsyncHelper.Async.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Interfaces.Repositories;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.DAL.Entities.MonitoringSchedules;

namespace RENBEBEX.DAL.Repositories.MonitoringSchedules;

public class VisitRecordContactRepository : BaseRepository, IVisitRecordContactRepository
{
    public VisitRecordContactRepository(System.Lazy<DataDBContext> lazyContext) : base(lazyContext)
    {
    }
    
    public Task AddAsync(int visitRecordId, int contactId)
    {
        return AsyncHelper.Async(() =>
        {
            Context.AddVisitRecordContact(visitRecordId, contactId);
        });
    }
    
    public Task RemoveAsync(int visitRecordId, int contactId)
    {
        return AsyncHelper.Async(() =>
        {
            Context.RemoveVisitRecordContact(visitRecordId, contactId);
        });
    }

    public Task<IEnumerable<int>> GetForAsync(int visitRecordId)
    {
        return AsyncHelper.Async<IEnumerable<int>>(() =>
        {
            // ToList runs the query inside the delegate, so the returned ids are already loaded.
            // An empty list means no contacts are linked.
            return Context.GetVisitRecordContacts(visitRecordId).Select(x => x.lContactID).ToList();
        });
    }
}
