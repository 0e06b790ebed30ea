/*
 * Holds a visit id, test cost id, ordering value and code; the code starts null.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class VisitRecordSampleTemplateResult
    {
        public int    lVisitRecordId    { get; set; }
        public int    lTestCostId       { get; set; }
        public int    lOrder            { get; set; }
        public string sDetCode          { get; set; } = null!;
    }
}
