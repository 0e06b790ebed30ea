/*
 * Manages the variable exclusions of a visit record. It adds one from an ExcludedObject, lists
 * them as ExcludedObject, removes them all, and adds the exclusions implied by variable suites for
 * the Sample and Gauging grid modes.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.DAL.Results.MonitoringSchedules;

namespace RENBEBEX.DAL.Repositories.MonitoringSchedules;

public class VisitRecordVariableExclusionRepository : BaseRepository, IVisitRecordVariableExclusionRepository
{
    private readonly IMapper _mapper;

    public VisitRecordVariableExclusionRepository(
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
            // The ID is split the same way as for template exclusions: a Sample ID fills the first
            // nullable slot, a SampleGauging ID fills the second, and other types leave both null.
            Context.AddVisitRecordVariableExclusion(visitRecordId, exclusion.ExcludedObjectType == ObjectType.Sample ? exclusion.ExcludedObjectId : default(int?), exclusion.ExcludedObjectType == ObjectType.SampleGauging ? exclusion.ExcludedObjectId : default(int?), exclusion.ObjectId, exclusion.CopyFromSamplePoint);
        });
    }

    public Task<IEnumerable<ExcludedObject>> GetForAsync(int visitRecordId)
    {
        return AsyncHelper.Async(() =>
        {
            var exclusions = Context.GetVisitRecordVariableExclusions(visitRecordId, true);
            return _mapper.Map<IEnumerable<ExcludedObject>>(exclusions);
        });
    }

    public Task RemoveAllAsync(int visitRecordId)
    {
        return AsyncHelper.Async(() =>
        {
            Context.RemoveVisitRecordVariableExclusions(visitRecordId);
        });
    }

    public Task AddImpliedFromVariableSuitesAsync(int visitRecordId, GridMode gridMode)
    {
        return AsyncHelper.Async(() =>
        {
            // Only Sample and Gauging modes reach the context, and any other mode completes
            // without a call. The flag passed is true for Gauging and false for Sample.
            if (gridMode == GridMode.Sample || gridMode == GridMode.Gauging)
            {
                Context.AddVisitRecordVariableExclusionsFromVariableSuites(visitRecordId, gridMode == GridMode.Gauging);
            }
        });
    }
}
