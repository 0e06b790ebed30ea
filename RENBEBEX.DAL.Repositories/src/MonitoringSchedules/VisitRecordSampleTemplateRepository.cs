/*
 * Lists, adds and removes the ordered sample templates linked to a visit record through
 * DataDBContext calls wrapped in AsyncHelper.Async, and maps listed rows to OrderedInheritedItem.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.DAL.Results.MonitoringSchedules;

namespace RENBEBEX.DAL.Repositories.MonitoringSchedules;

public class VisitRecordSampleTemplateRepository : BaseRepository, IVisitRecordSampleTemplateRepository
{
    private readonly IMapper _mapper;

    public VisitRecordSampleTemplateRepository(
        Lazy<DataDBContext> lazyContext,
        IMapper mapper
        ) : base(lazyContext)
    {
        _mapper = mapper;
    }

    public Task<IEnumerable<OrderedInheritedItem>> GetForAsync(int visitId)
    {
        // The single-argument overload makes the same call with includeInvalidSampleTemplates set
        // to false. Callers that want the true setting must use the two-argument form.
        return GetForAsync(visitId, false);
    }

    public Task<IEnumerable<OrderedInheritedItem>> GetForAsync(int visitId, bool includeInvalidSampleTemplates)
    {
        return AsyncHelper.Async(() =>
        {
            var templates = Context.GetVisitRecordSampleTemplates(visitId, includeInvalidSampleTemplates);
            return _mapper.Map<IEnumerable<OrderedInheritedItem>>(templates);
        });
    }

    public Task AddAsync(int visitRecordId, int sampleTemplateId, int order)
    {
        return AsyncHelper.Async(() =>
        {
            // The order value is passed on as given, and nothing here checks it against orders
            // already stored for the visit.
            Context.AddVisitRecordSampleTemplate(visitRecordId, sampleTemplateId, order);
        });
    }

    public Task RemoveAsync(int visitRecordId, int sampleTemplateId)
    {
        return AsyncHelper.Async(() =>
        {
            Context.RemoveVisitRecordSampleTemplate(visitRecordId, sampleTemplateId);
        });
    }
}
