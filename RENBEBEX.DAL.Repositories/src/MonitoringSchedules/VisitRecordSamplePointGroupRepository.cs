/*
 * Links sample point groups to a visit record: adds a link, removes one, or lists the group ids
 * linked to a visit, each through a single data-context call wrapped in a Task.
 */
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.MonitoringSchedules;

public class VisitRecordSamplePointGroupRepository(Lazy<DataDBContext> lazyContext) : BaseRepository(lazyContext), IVisitRecordSamplePointGroupRepository
{
    public Task AddAsync(int visitRecordId, int samplePointGroupId)
    {
        return AsyncHelper.Async(() => Context.AddVisitRecordSamplePointGroup(visitRecordId, samplePointGroupId));
    }

    public Task<IEnumerable<int>> GetForAsync(int visitRecordId)
    {
        // Only the lGroupId column of each returned row is projected, and the projection is not
        // materialised.
        return AsyncHelper.Async(() => Context.GetVisitRecordSamplePointGroups(visitRecordId).Select(x => x.lGroupId));
    }

    public Task RemoveAsync(int visitRecordId, int samplePointGroupId)
    {
        return AsyncHelper.Async(() => Context.RemoveVisitRecordSamplePointGroup(visitRecordId, samplePointGroupId));
    }
}
