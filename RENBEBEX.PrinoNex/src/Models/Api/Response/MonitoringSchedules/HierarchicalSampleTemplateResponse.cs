/*
 * A hierarchical sample template item that adds an ordering number to the base id and parent name.
 */
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

namespace RENBEBEX.PrinoNex.Models.Api.Response.MonitoringSchedules
{
    public class HierarchicalSampleTemplateResponse : HierarchicalItemResponse
    {
        public int Ordering { get; set; }
    }
}
