/*
 * Extends InheritedItemResponse with an integer Ordering, for items whose position matters.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules
{
    public class OrderedInheritedItemResponse: InheritedItemResponse
    {
        public int Ordering { get; set; }
    }
}
