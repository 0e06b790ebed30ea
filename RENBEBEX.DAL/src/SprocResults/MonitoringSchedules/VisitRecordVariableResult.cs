/*
 * Ties a visit id to a variable id and its name with unit, which starts null.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class VisitRecordVariableResult
    {
        public int    lVisitRecordId  { get; set; }
        public int    lVariableId     { get; set; }
        public string sLongNameUnit   { get; set; } = null!;
    }
}
