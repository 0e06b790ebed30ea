/*
 * An id plus an IsInherited flag, held by lists such as MonitoringSchedule's Sites and Variables.
 */
namespace RENBEBEX.BOL.Domain.MonitoringSchedules
{
    public class InheritedItem
    {
        public int Id { get; set; }

        public bool IsInherited { get; set; }
    }
}
