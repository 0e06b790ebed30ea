/*
 * Holds a sample point id, site and point long names, an integer ordering value and an inherited
 * flag; both names start null.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class MonitoringScheduleSamplePointResult
    {
        public int    lSamplePointId  { get; set; }
        public string sSiteLongName   { get; set; } = null!;
        public string sLongName       { get; set; } = null!;
        public int    lOrder          { get; set; }
        public bool   bInherited      { get; set; }
    }
}
