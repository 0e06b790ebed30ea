/*
 * Links a schedule, sample point and sample type with an ordering value, site long name and
 * inherited flag.
 */
namespace RENBEBEX.DAL.SprocResults.MonitoringSchedules
{
    public class MonitoringScheduleSamplePointStatusResult
    {
        public int  lMonitoringScheduleId       { get; set; }
        public int  lSamplePointId              { get; set; }
        /// <summary>
        /// Nullable, so a point with no sample status reads null rather than zero.
        /// </summary>
        public int? lSampleStatus               { get; set; }
        public int  lSampleTypeId               { get; set; }
        public int  lOrder                      { get; set; }
        public string  sSiteLongName            { get; set; } = null!;
        public bool bInherited                  { get; set; }
    }
}
