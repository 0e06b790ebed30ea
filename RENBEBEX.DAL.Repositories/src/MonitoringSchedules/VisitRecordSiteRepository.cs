/*
 * Lists, adds and removes the site IDs linked to a visit record through DataDBContext calls.
 */
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;

namespace RENBEBEX.DAL.Repositories.MonitoringSchedules;

public class VisitRecordSiteRepository : BaseRepository, IVisitRecordSiteRepository
{
    public VisitRecordSiteRepository(
        Lazy<DataDBContext> lazyContext
    ) : base(lazyContext)
    {
    }

    public Task<IEnumerable<int>> GetForAsync(int visitRecordId)
    {
        return AsyncHelper.Async(() =>
        {
            var items = Context.GetVisitRecordSites(visitRecordId);
            // Only lSiteID is kept. AsEnumerable does not materialize the rows, so the projection
            // runs when the returned sequence is enumerated.
            return items.Select(x => x.lSiteID).AsEnumerable();
        });
    }

    public Task AddAsync(int visitRecordId, int siteId)
    {
        return AsyncHelper.Async(() =>
        {
            Context.AddVisitRecordSite(visitRecordId, siteId);
        });
    }

    public Task RemoveAsync(int visitRecordId, int siteId)
    {
        return AsyncHelper.Async(() =>
        {
            // Removes the link to one site and leaves the visit's other sites in place.
            Context.RemoveVisitRecordSite(visitRecordId, siteId);
        });
    }
}
