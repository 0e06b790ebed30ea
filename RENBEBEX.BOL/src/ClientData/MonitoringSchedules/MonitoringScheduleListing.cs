/*
 * Name and ID pair for listing monitoring schedules; the constructor takes the name first and the
 * ID second.
 */
namespace RENBEBEX.BOL.ClientData.MonitoringSchedules
{
    public class MonitoringScheduleListing
    {
        public long id;
        public string name;

        public MonitoringScheduleListing(string psName, long plID)
        {
            name = psName;
            id = plID;
        }

        public MonitoringScheduleListing()
        {
        }
    }
}
