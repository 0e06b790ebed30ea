/*
 * Manages which data source families are attached to a monitoring schedule. Add and remove send
 * the schedule ID, the family ID and the ID from GetUpdateDesktopUserId to the context. The two
 * reads return the context's rows through AutoMapper: as InheritedItem for the flat list, and as
 * HierarchicalItem, with CurrentCultureName passed in, for the hierarchical list. Every call runs
 * inside the Task returned by AsyncHelper.Async.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.DAL.Repositories;
using RENBEBEX.DAL.Results.MonitoringSchedules;

namespace RENBEBEX.DAL.Repositories.MonitoringSchedules;

public class MonitoringScheduleDataSourceFamilyRepository : BaseRepository, IMonitoringScheduleDataSourceFamilyRepository
{
    private readonly IMapper _mapper;

    public MonitoringScheduleDataSourceFamilyRepository(Lazy<DataDBContext> lazyContext, IMapper mapper)
        : base(lazyContext)
    {
        _mapper = mapper;
    }

    public Task AddAsync(int monitoringScheduleId, int dataSourceFamilyId, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            Context.AddMonitoringScheduleDataSourceFamily(monitoringScheduleId, dataSourceFamilyId, userPrincipalities.GetUpdateDesktopUserId());
        });
    }

    public Task<IEnumerable<InheritedItem>> GetForAsync(int monitoringScheduleId)
    {
        return AsyncHelper.Async(() =>
        {
            var results = Context.GetMonitoringScheduleDataSourceFamilies(monitoringScheduleId);

            return _mapper.Map<IEnumerable<InheritedItem>>(results);
        });
    }

    public Task<IEnumerable<HierarchicalItem>> GetHierarchicalForAsync(int monitoringScheduleId)
    {
        return AsyncHelper.Async(() =>
        {
            var results = Context.GetHierarchicalDataSourceFamiliesForMonitoringSchedule(monitoringScheduleId, CurrentCultureName);

            return _mapper.Map<IEnumerable<HierarchicalItem>>(results);
        });
    }

    public Task RemoveAsync(int monitoringScheduleId, int dataSourceFamilyId, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            // Removal is keyed by the same schedule and family ID pair that AddAsync takes, so a
            // caller removes a link using the values it added it with.
            Context.RemoveMonitoringScheduleDataSourceFamily(monitoringScheduleId, dataSourceFamilyId, userPrincipalities.GetUpdateDesktopUserId());
        });
    }
}
