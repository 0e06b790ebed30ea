/*
 * Links contacts to a monitoring schedule and lists them. AddAsync and RemoveAsync pass the
 * schedule ID, the contact ID and the user ID from GetUpdateDesktopUserId straight to the context,
 * each inside the Task from AsyncHelper.Async. GetForAsync maps the context's contact rows to
 * InheritedItem. GetHierarchicalForAsync also passes CurrentCultureName and maps to
 * HierarchicalItem.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.DAL.Repositories;
using RENBEBEX.DAL.Results.MonitoringSchedules;

namespace RENBEBEX.DAL.Repositories.MonitoringSchedules;

public class MonitoringScheduleContactRepository : BaseRepository, IMonitoringScheduleContactRepository
{
    private readonly IMapper _mapper;

    public MonitoringScheduleContactRepository(Lazy<DataDBContext> lazyContext, IMapper mapper)
        : base(lazyContext)
    {
        _mapper = mapper;
    }

    public Task AddAsync(int monitoringScheduleId, int contactId, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            Context.AddMonitoringScheduleContact(monitoringScheduleId, contactId, userPrincipalities.GetUpdateDesktopUserId());
        });
    }

    public Task RemoveAsync(int monitoringScheduleId, int contactId, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            Context.RemoveMonitoringScheduleContact(monitoringScheduleId, contactId, userPrincipalities.GetUpdateDesktopUserId());
        });
    }

    public Task<IEnumerable<InheritedItem>> GetForAsync(int monitoringScheduleId)
    {
        return AsyncHelper.Async(() =>
        {
            var results = Context.GetMonitoringScheduleContacts(monitoringScheduleId);

            // AutoMapper builds the result from the context rows. It needs a configured map from
            // the row type to InheritedItem, or the call fails at run time.
            return _mapper.Map<IEnumerable<InheritedItem>>(results);
        });
    }

    public Task<IEnumerable<HierarchicalItem>> GetHierarchicalForAsync(int monitoringScheduleId)
    {
        return AsyncHelper.Async(() =>
        {
            var results = Context.GetHierarchicalContactsForMonitoringSchedule(monitoringScheduleId, CurrentCultureName);

            return _mapper.Map<IEnumerable<HierarchicalItem>>(results);
        });
    }
}
