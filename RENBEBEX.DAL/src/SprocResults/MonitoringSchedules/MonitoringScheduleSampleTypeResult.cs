/*
 * Holds a sample type id, its name and an inherited flag; the name starts null.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class MonitoringScheduleSampleTypeResult
    {
        public int    lSampleTypeId  { get; set; }
        public string sSampleType    { get; set; } = null!;
        public bool   bInherited     { get; set; }
    }
}
