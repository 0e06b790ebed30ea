/*
 * Extends InheritedItem with an integer Ordering value.
 */
using RENBEBEX.BOL.Domain.SampleTemplates;

namespace RENBEBEX.BOL.Domain.MonitoringSchedules
{
    public class OrderedInheritedItem : InheritedItem
    {
        public int Ordering { get; set; }
    }
}
