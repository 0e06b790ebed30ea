/*
 * Reads and writes the sample-point rows of a visit record and maps what it reads to domain types
 * or ID/text pairs. Three lookups query tblVisitRecord_SamplePoint directly, filtering on sample
 * point and visit IDs. Listing, status, add and remove-all go through DataDBContext methods
 * wrapped in AsyncHelper.Async. None of the methods calls SaveChanges itself.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.DAL.Entities.MonitoringSchedules;
using RENBEBEX.DAL.Results.MonitoringSchedules;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Repositories.MonitoringSchedules;

public class VisitRecordSamplePointRepository : BaseRepository, IVisitRecordSamplePointRepository
{
    /// <summary>
    /// Turns query and context-method results into the domain and key/value shapes this class
    /// returns.
    /// </summary>
    private readonly IMapper _mapper;

    public VisitRecordSamplePointRepository(
        Lazy<DataDBContext> lazyContext,
        IMapper mapper
        ) : base(lazyContext)
    {
        _mapper = mapper;
    }

    public Task<IEnumerable<KeyValuePair<int, string>>> GetForAsync(int visitRecordId)
    {
        return AsyncHelper.Async(() =>
        {
            var points = Context.GetVisitRecordSamplePoints(visitRecordId);
            return _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(points);
        });
    }

    public Task<IEnumerable<SamplePointStatus>> GetStatusForAsync(int visitRecordId)
    {
        return AsyncHelper.Async(() =>
        {
            var statuses = Context.GetVisitRecordSamplePointStatus(visitRecordId);
            return _mapper.Map<IEnumerable<SamplePointStatus>>(statuses);
        });
    }

    public async Task<VisitRecordSamplePoint> GetVisitRecordNonQAQCSamplePointBySampleIdAndVisitIdAsync(int samplePointId, int visitId)
    {
        // Only rows whose lSampleTypeID equals 0, the value of default(int), match, and the first
        // such row returned for the point and visit is mapped.
        var result = await Context.tblVisitRecord_SamplePoint
            .Where(x => x.lSamplePointID == samplePointId && x.lVisitRecordID == visitId && x.lSampleTypeID == default(int))
            .FirstOrDefaultAsync()
            .ConfigureAwait(false);
        return _mapper.Map<VisitRecordSamplePoint>(result);
    }

    public async Task<VisitRecordSamplePoint> GetVisitRecordSamplePointBySampleTypeAsync(int samplePointId, int visitId, int sampleTypeId, string sampleReference)
    {
        // The sample reference is turned into a sample ID with a blocking query before the
        // asynchronous one runs; if no sample has that reference, referenceId stays null.
        var sample = Context.Samples.FirstOrDefault(x => x.SampleReference == sampleReference);
        int? referenceId = null;
        if (sample != null)
        {
            referenceId = sample.Id;
        }

        // A missing sample falls back to lSampleID 0, so an unknown reference selects the row for
        // that point, visit and type whose lSampleID is 0.
        var result = await Context.tblVisitRecord_SamplePoint
            .Where(x => x.lSamplePointID == samplePointId && x.lVisitRecordID == visitId && x.lSampleTypeID == sampleTypeId && x.lSampleID == (referenceId ?? 0))
            .FirstOrDefaultAsync()
            .ConfigureAwait(false);
        return _mapper.Map<VisitRecordSamplePoint>(result);
    }

    public async Task<int> GetVisitRecordSamplePointOrderOrNextAsync(int samplePointId, int visitId)
    {
        // Takes the first row for the point and visit, whatever its sample type, and returns its
        // stored order.
        var visitRecordSamplePoint = await Context.tblVisitRecord_SamplePoint
            .Where(x => x.lSamplePointID == samplePointId && x.lVisitRecordID == visitId)
            .FirstOrDefaultAsync()
            .ConfigureAwait(false);
        int samplePointOrder;
        if (visitRecordSamplePoint != null)
        {
            samplePointOrder = visitRecordSamplePoint.lOrder;
        }
        else
        {
            // Otherwise the result is the visit's highest lOrder plus one, so orders 1, 2 and 5
            // give 6. If the visit has no rows, FirstOrDefaultAsync yields 0, not 1.
            samplePointOrder = await Context.tblVisitRecord_SamplePoint
                .Where(x => x.lVisitRecordID == visitId)
                .OrderByDescending(x => x.lOrder)
                .Select(x => x.lOrder + 1)
                .FirstOrDefaultAsync()
                .ConfigureAwait(false);
        }

        return samplePointOrder;
    }

    public async Task<VisitRecordSamplePoint> GetVisitSamplePointByVisitIdAsync(int visitId, int samplePointId)
    {
        // Uses the same filter as the order lookup, so the row returned may have any sample type,
        // including a non-zero lSampleTypeID.
        var sample = await Context.tblVisitRecord_SamplePoint
            .Where(x => x.lVisitRecordID == visitId && x.lSamplePointID == samplePointId)
            .FirstOrDefaultAsync()
            .ConfigureAwait(false);
        return _mapper.Map<VisitRecordSamplePoint>(sample);
    }

    public Task AddAsync(int visitRecordId, int samplePointId, int sampleStatus, bool sampleTaken, string comment, string sampleReference, DateTime? plannedDate, int? contactId, DateTime? assignedDate, string containerCode, int sampleTypeId, int order)
    {
        return AsyncHelper.Async(() =>
        {
            // All twelve arguments are passed on unchanged, with no check on status, dates or
            // order here.
            Context.AddVisitRecordSamplePoint(visitRecordId, samplePointId, sampleStatus, sampleTaken, comment, sampleReference, plannedDate, contactId, assignedDate, containerCode, sampleTypeId, order);
        });
    }

    public Task RemoveAllAsync(int visitRecordId)
    {
        return AsyncHelper.Async(() =>
        {
            Context.RemoveAllVisitRecordSamplePoint(visitRecordId);
        });
    }
}
