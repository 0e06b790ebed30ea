/*
 * Reads and writes the alert attachments linked to one monitoring schedule, keyed by schedule ID,
 * alert type and attachment code. Each method wraps one call on the context from BaseRepository in
 * the Task returned by AsyncHelper.Async. Writes also pass the ID from GetUpdateDesktopUserId, and
 * reads hand the context's rows to AutoMapper. GetHierarchicalForAsync also passes
 * CurrentCultureName.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.DAL.Repositories;
using RENBEBEX.DAL.Results.MonitoringSchedules;

namespace RENBEBEX.DAL.Repositories.MonitoringSchedules;

public class MonitoringScheduleAlertAttachmentRepository : BaseRepository, IMonitoringScheduleAlertAttachmentRepository
{
    private readonly IMapper _mapper;

    public MonitoringScheduleAlertAttachmentRepository(Lazy<DataDBContext> lazyContext, IMapper mapper)
        : base(lazyContext)
    {
        _mapper = mapper;
    }

    public Task AddAsync(int monitoringScheduleId, AlertType alertType, string code, string name, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            // Names longer than 400 characters are cut to their first 400, so a 450-character name
            // is stored as characters 0 to 399. Shorter names pass unchanged, and a null name
            // throws here before the context is called.
            var nameTruncated = name.Length > 400 ? name.Substring(0, 400) : name;
            Context.AddMonitoringScheduleAlertAttachment(monitoringScheduleId, (int)alertType, code, nameTruncated, userPrincipalities.GetUpdateDesktopUserId());
        });
    }

    public Task<IEnumerable<AttachmentInheritedItem>> GetForAsync(int monitoringScheduleId)
    {
        return AsyncHelper.Async(() =>
        {
            var results = Context.GetMonitoringScheduleAlertAttachments(monitoringScheduleId);

            return _mapper.Map<IEnumerable<AttachmentInheritedItem>>(results);
        });
    }

    public Task<IEnumerable<HierarchicalAlertAttachment>> GetHierarchicalForAsync(int monitoringScheduleId)
    {
        return AsyncHelper.Async(() =>
        {
            var results = Context.GetHierarchicalAlertAttachmentsForMonitoringSchedule(monitoringScheduleId, CurrentCultureName);

            return _mapper.Map<IEnumerable<HierarchicalAlertAttachment>>(results);
        });
    }

    public Task RemoveAsync(int monitoringScheduleId, AlertType alertType, string code, UserPrincipalities userPrincipalities)
    {
        return AsyncHelper.Async(() =>
        {
            Context.RemoveMonitoringScheduleAlertAttachment(monitoringScheduleId, (int)alertType, code, userPrincipalities.GetUpdateDesktopUserId());
        });
    }
}
