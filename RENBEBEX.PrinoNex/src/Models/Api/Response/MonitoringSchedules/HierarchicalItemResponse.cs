/*
 * Base item for hierarchical lists, an id plus a parent name, extended by the sample point and
 * sample template responses.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.MonitoringSchedules
{
    public class HierarchicalItemResponse
    {
        public int Id { get; set; }
        public string ParentName { get; set; }
    }
}
