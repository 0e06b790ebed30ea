/*
 * Keeps the QAQC sample types set on a monitoring schedule. AddAsync stores a sample type with a
 * quantity, RemoveAsync drops it by schedule and sample type ID alone, and both send the user ID
 * from GetUpdateDesktopUserId. Blanks and replicates come from two separate context queries but
 * map to the same SampleTypeInheritedItem, so which list an item belongs to is known only from the
 * method that returned it.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.DAL.Repositories;
using RENBEBEX.DAL.Results.MonitoringSchedules;

namespace RENBEBEX.DAL.Repositories.MonitoringSchedules;

public class MonitoringScheduleQAQCSampleTypeRepository : BaseRepository, IMonitoringScheduleQAQCSampleTypeRepository
{
    private readonly IMapper _mapper;

    public MonitoringScheduleQAQCSampleTypeRepository(Lazy<DataDBContext> lazyContext, IMapper mapper)
        : base(lazyContext)
    {
        _mapper = mapper;
    }

    public Task AddAsync(int monitoringScheduleId, int sampleTypeId, double quantity, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            // The quantity is a double and is passed unchanged, with no range check here, so zero
            // or negative values reach the context as given.
            Context.AddMonitoringScheduleQAQC(monitoringScheduleId, sampleTypeId, quantity, userPrincipalities.GetUpdateDesktopUserId());
        });
    }

    public Task<IEnumerable<SampleTypeInheritedItem>> GetBlanksAsync(int monitoringScheduleId)
    {
        return AsyncHelper.Async(() =>
        {
            var results = Context.GetMonitoringScheduleQAQCBlankSampleTypes(monitoringScheduleId);

            return _mapper.Map<IEnumerable<SampleTypeInheritedItem>>(results);
        });
    }

    public Task<IEnumerable<SampleTypeInheritedItem>> GetReplicatesAsync(int monitoringScheduleId)
    {
        return AsyncHelper.Async(() =>
        {
            var results = Context.GetMonitoringScheduleQAQCReplicateSampleTypes(monitoringScheduleId);

            return _mapper.Map<IEnumerable<SampleTypeInheritedItem>>(results);
        });
    }

    public Task RemoveAsync(int monitoringScheduleId, int sampleTypeId, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            Context.RemoveMonitoringScheduleQAQC(monitoringScheduleId, sampleTypeId, userPrincipalities.GetUpdateDesktopUserId());
        });
    }
}
