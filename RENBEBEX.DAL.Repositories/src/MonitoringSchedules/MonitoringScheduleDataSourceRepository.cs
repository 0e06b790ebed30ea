/*
 * Attaches individual data sources to a monitoring schedule, lists them and detaches them, with
 * one context call per method wrapped by AsyncHelper.Async. Writes carry the user ID from
 * GetUpdateDesktopUserId. GetForAsync maps rows to InheritedItem, and GetHierarchicalForAsync
 * passes CurrentCultureName and maps to HierarchicalItem.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.DAL.Repositories;
using RENBEBEX.DAL.Results.MonitoringSchedules;

namespace RENBEBEX.DAL.Repositories.MonitoringSchedules;

public class MonitoringScheduleDataSourceRepository : BaseRepository, IMonitoringScheduleDataSourceRepository
{
    private readonly IMapper _mapper;

    public MonitoringScheduleDataSourceRepository(Lazy<DataDBContext> lazyContext, IMapper mapper)
        : base(lazyContext)
    {
        _mapper = mapper;
    }

    public Task AddAsync(int monitoringScheduleId, int dataSourceId, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            Context.AddMonitoringScheduleDataSource(monitoringScheduleId, dataSourceId, userPrincipalities.GetUpdateDesktopUserId());
        });
    }

    public Task<IEnumerable<InheritedItem>> GetForAsync(int monitoringScheduleId)
    {
        return AsyncHelper.Async(() =>
        {
            var results = Context.GetMonitoringScheduleDataSources(monitoringScheduleId);

            // InheritedItem is the same target type that the contact and data source family
            // repositories map to, so a change to InheritedItem or its maps affects all three.
            return _mapper.Map<IEnumerable<InheritedItem>>(results);
        });
    }

    public Task<IEnumerable<HierarchicalItem>> GetHierarchicalForAsync(int monitoringScheduleId)
    {
        return AsyncHelper.Async(() =>
        {
            var results = Context.GetHierarchicalDataSourcesForMonitoringSchedule(monitoringScheduleId, CurrentCultureName);

            return _mapper.Map<IEnumerable<HierarchicalItem>>(results);
        });
    }

    public Task RemoveAsync(int monitoringScheduleId, int dataSourceId, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            Context.RemoveMonitoringScheduleDataSource(monitoringScheduleId, dataSourceId, userPrincipalities.GetUpdateDesktopUserId());
        });
    }
}
