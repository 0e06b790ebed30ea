/*
 * Wraps a single visit id, which reads zero until set.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class VisitRecordIdResult
    {
        public int lVisitRecordId { get; set; }
    }
}
