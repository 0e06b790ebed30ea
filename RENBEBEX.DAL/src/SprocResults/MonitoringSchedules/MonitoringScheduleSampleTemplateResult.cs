/*
 * Holds a test cost id, its code, an ordering value and an inherited flag; the code starts null.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class MonitoringScheduleSampleTemplateResult
    {
        public int    lTestCostId  { get; set; }
        public string sDetCode     { get; set; } = null!;
        public int    lOrder       { get; set; }
        public bool   bInherited   { get; set; }
    }
}
