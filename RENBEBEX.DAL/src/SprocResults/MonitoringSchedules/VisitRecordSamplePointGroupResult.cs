/*
 * Ties a visit id to a sample point group id and its long name, which starts null.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class VisitRecordSamplePointGroupResult
    {
        public int      lVisitRecordId  { get; set; }
        public int      lGroupId        { get; set; }
        public string   sLongName       { get; set; } = null!;
    }
}
