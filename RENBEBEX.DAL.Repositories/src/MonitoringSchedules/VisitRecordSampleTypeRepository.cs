/*
 * Reads and changes the sample types attached to a visit record. Both reads call
 * GetVisitRecordSampleTypes with the base class's CurrentCultureName and differ only in the three
 * flags they pass and the shape of the result.
 */
using AutoMapper;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.DAL.Results.MonitoringSchedules;

namespace RENBEBEX.DAL.Repositories.MonitoringSchedules;

public class VisitRecordSampleTypeRepository : BaseRepository, IVisitRecordSampleTypeRepository
{
    private readonly IMapper _mapper;

    public VisitRecordSampleTypeRepository(
        Lazy<DataDBContext> lazyContext,
        IMapper mapper
        ) : base(lazyContext)
    {
        _mapper = mapper;
    }

    public Task<IEnumerable<KeyValuePair<int, string>>> GetAllForIncludeQAQCAsync(int visitRecordId)
    {
        return AsyncHelper.Async(() =>
        {
            // All three flags are true here, and the rows are mapped to ID/text pairs.
            var types = Context.GetVisitRecordSampleTypes(visitRecordId, CurrentCultureName, true, true, true);
            return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(types);
        });
    }

    public Task<IEnumerable<int>> GetForAsync(int visitRecordId)
    {
        return AsyncHelper.Async(() =>
        {
            // All three flags are false here and only the IDs are kept. Select is deferred, so the
            // projection runs when the caller enumerates the result.
            return Context.GetVisitRecordSampleTypes(visitRecordId, CurrentCultureName, false, false, false).Select(x => x.lSampleTypeId);
        });
    }

    public Task AddAsync(int visitRecordId, int sampleTypeId)
    {
        return AsyncHelper.Async(() =>
        {
            Context.VisitRecord_AddSampleType(visitRecordId, sampleTypeId);
        });
    }

    public Task RemoveAsync(int visitRecordId, int sampleTypeId)
    {
        return AsyncHelper.Async(() =>
        {
            Context.VisitRecord_RemoveSampleType(visitRecordId, sampleTypeId);
        });
    }
}
