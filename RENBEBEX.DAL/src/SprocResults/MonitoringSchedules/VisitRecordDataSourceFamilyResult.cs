/*
 * Ties a visit id to a source-group id and its long name, which starts null.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class VisitRecordDataSourceFamilyResult
    {
        public int    lVisitRecordID    { get; set; }
        public int    lSourceGroupID    { get; set; }
        public string sLongName         { get; set; } = null!;
    }
}
