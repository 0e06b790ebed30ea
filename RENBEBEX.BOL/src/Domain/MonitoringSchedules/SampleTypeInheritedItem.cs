
/*
 * Holds a sample type id with an optional special rule id and two double amounts, Quantity and
 * MinValue; VisitRecord uses it for its QAQC blank and replicate lists.
 */
namespace RENBEBEX.BOL.Domain.MonitoringSchedules
{
    public class SampleTypeInheritedItem
    {
        public int Id { get; set; }

        public int? SpecialRuleId { get; set; }

        public double Quantity { get; set; }

        public double MinValue { get; set; }

    }

}
