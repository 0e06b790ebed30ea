/*
 * Sends a status update for one sample point of a visit record to the context's
 * usp_VisitRecord_UpdateSampleStatus call inside AsyncHelper.Async.
 */
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;

namespace RENBEBEX.DAL.Repositories.MonitoringSchedules;

public class VisitRecordSampleRepository : BaseRepository, IVisitRecordSampleRepository
{
    public VisitRecordSampleRepository(
        Lazy<DataDBContext> lazyContext
    ) : base(lazyContext)
    {
    }

    public Task UpdateSampleStatusAsync(int visitRecordId, int samplePointId, int sampleStatusId, string comment, int? sampleTypeId, string sampleReference, DateTime sampleDate)
    {
        return AsyncHelper.Async(() =>
        {
            // All seven arguments pass through unchanged, and sampleTypeId may be null.
            Context.usp_VisitRecord_UpdateSampleStatus(visitRecordId, samplePointId, sampleStatusId, comment, sampleTypeId, sampleReference, sampleDate);
        });
    }
}
