/*
 * Holds one visit variable exclusion keyed by its own list id, tying a variable, sample point,
 * visit and sample type together, with implied-variable and copy-from-sample-point flags.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class VisitRecordVariableExclusionResult
    {
        public int  lVisitRecordExclusionListId   { get; set; }
        public int  lVariableId                   { get; set; }
        public int  lSamplePointId                { get; set; }
        public int  lVisitRecordId                { get; set; }
        public bool bImpliedVariable              { get; set; }
        public int  lSampleTypeId                 { get; set; }
        public bool bCopyFromSamplePoint          { get; set; }
    }
}
