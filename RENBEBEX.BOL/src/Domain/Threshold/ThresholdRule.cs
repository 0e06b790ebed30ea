/*
 * Describes one threshold rule linked to a threshold: a name, optional time-of-day, month and
 * weekday filters, a level type, all-items scope flags, a numeric filter with low and high bounds,
 * a comparison target with operator, interpolation and location mapping, an active date range,
 * consecutive-breach settings, a successor rule and an order. Types, modes, mappings and operators
 * are stored as raw bytes or ints, and no meanings for them are defined here.
 */
namespace RENBEBEX.BOL.Domain.Threshold
{
    public class ThresholdRule
    {
        public int Id { get; set; }

        public int? ThresholdId { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// The only filter switch that is a plain bool; the month and weekday switches are
        /// nullable.
        /// </summary>
        public bool FilterTime { get; set; }

        public global::System.DateTime? FilterStartTime { get; set; }

        public global::System.DateTime? FilterEndTime { get; set; }

        public bool? FilterMonth { get; set; }

        /// <summary>
        /// Start and end months are bytes with no range check here.
        /// </summary>
        public byte? StartMonth { get; set; }

        public byte? EndMonth { get; set; }

        public bool? FilterMonday { get; set; }

        public bool? FilterTuesday { get; set; }

        public bool? FilterWednesday { get; set; }

        public bool? FilterThursday { get; set; }

        public bool? FilterFriday { get; set; }

        public bool? FilterSaturday { get; set; }

        public bool? FilterSunday { get; set; }

        public int? ThresholdLevelTypeID { get; set; }

        public bool? AllVariables { get; set; }

        public bool? AllSamplePoints { get; set; }

        public bool? AllSources { get; set; }

        public bool? AllSampleTypes { get; set; }

        public bool? AllDataQualifiers { get; set; }

        public byte? NumericFilter { get; set; }

        public int? NumericFilterObjectID { get; set; }

        public byte? NumericFilterType { get; set; }

        /// <summary>
        /// Low and high bounds are independent nullable doubles; nothing here requires low to be at
        /// most high.
        /// </summary>
        public double? FilterLow { get; set; }

        public double? FilterHigh { get; set; }

        public int? NumericFilterInterpolation { get; set; }

        public byte? NumericFilterLocationMapping { get; set; }

        public int? NumericFilterSamplePointID { get; set; }

        public int? ComparisonInterpolation { get; set; }

        public byte? ComparisonType { get; set; }

        public int? ComparisonObjectID { get; set; }

        public byte? ComparisonLocationMapping { get; set; }

        public int? ComparisonSamplePointID { get; set; }

        public global::System.DateTime? StartDate { get; set; }

        public global::System.DateTime? EndDate { get; set; }

        public byte? StatusID { get; set; }

        public global::System.DateTime? Update { get; set; }

        /// <summary>
        /// The id of the user whose action last updated this record
        /// </summary>
        public int? UpdateUserID { get; set; }

        public int? ConsecutiveBreaches { get; set; }

        public int? ConsecutiveBreachWindow { get; set; }

        /// <summary>
        /// Refers to another rule by id only; nothing here checks that id.
        /// </summary>
        public int? SuccessorThresholdRuleID { get; set; }

        public byte? ComparisonOperator { get; set; }

        public byte? ConsecutiveBreachMode { get; set; }

        public byte? ConsecutiveBreachPeriod { get; set; }

        public int? Order { get; set; }
    }
}
