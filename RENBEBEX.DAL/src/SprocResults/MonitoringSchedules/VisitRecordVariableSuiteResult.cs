/*
 * Ties a visit id to a suite id and its long name, which starts null.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class VisitRecordVariableSuiteResult
    {
        public int    lVisitRecordId  { get; set; }
        public int    lSuiteId        { get; set; }
        public string sLongName       { get; set; } = null!;
    }
}
