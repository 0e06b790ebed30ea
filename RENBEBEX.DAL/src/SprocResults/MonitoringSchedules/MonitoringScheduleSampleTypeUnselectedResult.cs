/*
 * Pairs a sample type id with a name that starts null until set.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class MonitoringScheduleSampleTypeUnselectedResult
    {
        public int    lSampleTypeId   { get; set; }
        public string sSampleType     { get; set; } = null!;
    }
}
