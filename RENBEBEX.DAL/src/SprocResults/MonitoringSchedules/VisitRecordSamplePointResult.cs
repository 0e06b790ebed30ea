/*
 * Holds a sample point id, site and point long names and an ordering value; both names start null.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class VisitRecordSamplePointResult
    {
        public int    lSamplePointId    { get; set; }
        public string sSiteLongName     { get; set; } = null!;
        public int    lOrder            { get; set; }
        public string sLongName         { get; set; } = null!;
    }
}
