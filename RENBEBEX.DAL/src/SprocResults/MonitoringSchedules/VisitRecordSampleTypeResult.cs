/*
 * Holds a sample type id, its name and an integer special rule id; the name starts null.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class VisitRecordSampleTypeResult
    {
        public int    lSampleTypeId             { get; set; }
        public string sSampleType               { get; set; } = null!;
        public int    lSampleTypeSpecialRuleId  { get; set; }
    }
}
