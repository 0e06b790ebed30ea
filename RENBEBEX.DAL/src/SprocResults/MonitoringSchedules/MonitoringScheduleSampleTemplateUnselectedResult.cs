/*
 * Pairs a test cost id with a code that starts null until set.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class MonitoringScheduleSampleTemplateUnselectedResult
    {
        public int    lTestCostId   { get; set; }
        public string sDetCode      { get; set; } = null!;
    }
}
