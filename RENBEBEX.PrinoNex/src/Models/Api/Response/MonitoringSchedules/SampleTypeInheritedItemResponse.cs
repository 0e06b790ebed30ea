/*
 * A QA/QC sample type entry with a quantity, a minimum value and an optional special rule id.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.MonitoringSchedules
{
    public class SampleTypeInheritedItemResponse
    {
        public int Id { get; set; }

        public double Quantity { get; set; }

        public int? SpecialRuleId { get; set; }

        public double MinValue { get; set; }
    }
}
