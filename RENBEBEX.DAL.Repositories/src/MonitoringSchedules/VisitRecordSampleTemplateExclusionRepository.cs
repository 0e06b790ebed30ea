/*
 * Stores, lists and clears the sample template exclusions of a visit record, passing
 * ExcludedObject values to the context's calls and mapping listed rows back to ExcludedObject.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.DAL.Results.MonitoringSchedules;

namespace RENBEBEX.DAL.Repositories.MonitoringSchedules;

public class VisitRecordSampleTemplateExclusionRepository : BaseRepository, IVisitRecordSampleTemplateExclusionRepository
{
    private readonly IMapper _mapper;

    public VisitRecordSampleTemplateExclusionRepository(
        Lazy<DataDBContext> lazyContext,
        IMapper mapper
        ) : base(lazyContext)
    {
        _mapper = mapper;
    }

    public Task AddAsync(int visitRecordId, ExcludedObject exclusion)
    {
        return AsyncHelper.Async(() =>
        {
            // ExcludedObjectId goes into the first nullable slot when the type is Sample and into
            // the second when it is SampleGauging. Any other type sends null in both. For example,
            // a SampleGauging exclusion with ID 7 becomes (null, 7).
            Context.AddVisitRecordSampleTemplateExclusion(visitRecordId, exclusion.ExcludedObjectType == ObjectType.Sample ? exclusion.ExcludedObjectId : default(int?), exclusion.ExcludedObjectType == ObjectType.SampleGauging ? exclusion.ExcludedObjectId : default(int?), exclusion.ObjectId, exclusion.CopyFromSamplePoint);
        });
    }

    public Task<IEnumerable<ExcludedObject>> GetForAsync(int visitRecordId)
    {
        return AsyncHelper.Async(() =>
        {
            var exclusions = Context.GetVisitRecordSampleTemplateExclusions(visitRecordId);
            return _mapper.Map<IEnumerable<ExcludedObject>>(exclusions);
        });
    }

    public Task RemoveAllAsync(int visitRecordId)
    {
        return AsyncHelper.Async(() =>
        {
            // Removes every exclusion for the visit record in one call.
            Context.RemoveVisitRecordSampleTemplateExclusions(visitRecordId);
        });
    }
}
