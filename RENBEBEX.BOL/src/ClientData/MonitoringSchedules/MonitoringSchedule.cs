/*
 * Minimal client form of a monitoring schedule: its ID, name and comment.
 */
namespace RENBEBEX.BOL.ClientData.MonitoringSchedules
{
    public class MonitoringSchedule
    {
        public long ID { get; set; }
        public string sName { get; set; }
        public string sComment { get; set; }

        public MonitoringSchedule()
        { }
    }
}
