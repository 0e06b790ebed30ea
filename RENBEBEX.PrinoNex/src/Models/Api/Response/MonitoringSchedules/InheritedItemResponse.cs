/*
 * An id paired with a flag marking the item as inherited.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.MonitoringSchedules
{
    public class InheritedItemResponse
    {
        public int Id { get; set; }
        public bool IsInherited { get; set; }
    }
}
