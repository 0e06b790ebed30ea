/*
 * Holds a variable id, its name with unit, and an inherited flag; the name starts null.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class MonitoringScheduleVariableResult
    {
        public int    lVariableId    { get; set; }
        public string sLongNameUnit  { get; set; } = null!;
        public bool   bInherited     { get; set; }
    }
}
