/*
 * Fetches the thresholds that apply to a visit by calling the context's usp_Visit_thresholds and
 * mapping the rows to VisitThreshold.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Thresholds;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;

namespace RENBEBEX.DAL.Repositories.MonitoringSchedules;

public class VisitRecordThresholdRepository : BaseRepository, IVisitRecordThresholdRepository
{
    private readonly IMapper _mapper;

    public VisitRecordThresholdRepository(
        Lazy<DataDBContext> lazyContext,
        IMapper mapper
        ) : base(lazyContext)
    {
        _mapper = mapper;
    }

    public Task<IEnumerable<VisitThreshold>> GetVisitThresholdsAsync(int visitId, DateTime visitDate, int sourceId, string culture)
    {
        return AsyncHelper.Async(() =>
        {
            // The culture comes from the caller rather than from the base class's
            // CurrentCultureName, and visitDate and sourceId are passed on as given.
            var results = Context.usp_Visit_thresholds(visitId, visitDate, sourceId, culture);
            return _mapper.Map<IEnumerable<VisitThreshold>>(results);
        });
    }
}
