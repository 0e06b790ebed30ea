/*
 * Extends an inherited item with an integer position used for ordering.
 */
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

namespace RENBEBEX.PrinoNex.Models.Api.Response.MonitoringSchedules
{
    public class OrderedInheritedItemResponse : InheritedItemResponse
    {
        public int Ordering { get; set; }
    }
}
