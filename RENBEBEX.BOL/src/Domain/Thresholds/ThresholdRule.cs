/*
 * Full definition of one rule, linked to its threshold through ThresholdId. It groups scope flags
 * with id lists, a comparison part, exceedance counting, month, date and time windows, a filter
 * part and weekday switches. Every collection is get-only and created empty, so loaders add to it.
 * Optional settings are nullable, with null meaning unset, while ComparisonType, ExceedanceMode,
 * FilterMode and Status always hold an enum value.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.Calendar;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Enums.Thresholds;

namespace RENBEBEX.BOL.Domain.Thresholds
{
    public class ThresholdRule
    {
        public int Id { get; set; }

        public bool ApplyMonthFilter { get; set; }

        public bool ApplyTimeFilter { get; set; }

        public bool AllDataSources { get; set; }

        public bool AllDataQualifiers { get; set; }

        public bool AllSampleTypes { get; set; }

        public bool AllSamplePoints { get; set; }

        public bool AllVariables { get; set; }

        public ComparisonType ComparisonType { get; set; }

        /// <summary>
        /// Pairs of two int ids, in the same shape as FilterSamplePoints and likewise empty at
        /// start.
        /// </summary>
        public ICollection<KeyValuePair<int, int>> ComparisonSamplePoints { get; } = new List<KeyValuePair<int, int>>();

        /// <summary>
        /// Nullable, unlike ComparisonType, so a comparison type can be set while no operator is
        /// given.
        /// </summary>
        public ComparisonOperator? ComparisonOperator { get; set; }

        /// <summary>
        /// Value that depends on combination of ComparisonType: 
        /// - Table
        /// - Parameter Fixed
        /// - SamplePoint
        /// - SamplePointGroup
        /// </summary>
        public int? ComparisonObjectId { get; set; }

        public bool? IndirectBreaches { get; set; }

        /// <summary>
        /// Only applicable when we compare against a SamplePoint AND
        /// the Comparison object can be interpolated
        /// </summary>
        public InterpolationRule? ComparisonInterpolationRule { get; set; }

        /// <summary>
        /// Only applicable when we compare against a SamplePoint AND
        /// the Comparison object can be located by means of SamplePoints
        /// which can be mapped onto location
        /// </summary>
        public LocationMapping? ComparisonLocationMapping { get; set; }

        /// <summary>
        /// Applicable when we ccompare against a SamplePoint
        /// </summary>
        public int? ComparisonSamplePointId { get; set; }

        public ICollection<int> DataQualifierIds { get; } = new List<int>();

        public ICollection<int> DataSourceIds { get; } = new List<int>();

        public ExceedanceMode ExceedanceMode { get; set; }

        /// <summary>
        /// Count and period are nullable beside a non-nullable ExceedanceMode, so a mode is always
        /// present even when neither is given.
        /// </summary>
        public int? ExceedanceCount { get; set; }

        public FrequencyUnit? ExceedancePeriod { get; set; }

        /// <summary>
        /// Month, date and time bounds are each nullable. Their start counterparts appear further
        /// down with the same types, and ApplyMonthFilter and ApplyTimeFilter are separate
        /// switches.
        /// </summary>
        public Month? EndMonth { get; set; }

        public global::System.DateTime? EndDate { get; set; }

        public global::System.DateTime? EndTime { get; set; }

        public FilterMode FilterMode { get; set; }

        /// <summary>
        /// The object id, constraint and lower and upper values are all nullable and independent of
        /// FilterMode, which always has a value.
        /// </summary>
        public int? FilterObjectId { get; set; }

        public FilterConstraint? FilterConstraint { get; set; }

        public double? FilterLowerValue { get; set; }

        public ICollection<KeyValuePair<int, string>> FilterListItems { get; } = new List<KeyValuePair<int, string>>(); // For Season

        public double? FilterUpperValue { get; set; }

        public ICollection<KeyValuePair<int, int>> FilterSamplePoints { get; } = new List<KeyValuePair<int, int>>();

        public InterpolationRule? FilterInterpolationRule { get; set; }

        public LocationMapping? FilterLocationMapping { get; set; }

        public int? FilterSamplePointId { get; set; }

        /// <summary>
        /// Each day flag defaults to false, so a new rule includes no weekday until the flags are
        /// set one by one.
        /// </summary>
        public bool IncludeMonday { get; set; }

        public bool IncludeTuesday { get; set; }

        public bool IncludeWednesday { get; set; }

        public bool IncludeThursday { get; set; }

        public bool IncludeFriday { get; set; }

        public bool IncludeSaturday { get; set; }

        public bool IncludeSunday { get; set; }

        /// <summary>
        /// Spelled LevelTypeID here, while other threshold classes use ThresholdLevelTypeId, so any
        /// name-based mapping needs this exact spelling.
        /// </summary>
        public int? LevelTypeID { get; set; }

        public string Name { get; set; }

        public int? Order { get; set; }

        public global::System.DateTime? StartTime { get; set; }

        public Month? StartMonth { get; set; }

        public global::System.DateTime? StartDate { get; set; }

        public int ThresholdId { get; set; }

        public ICollection<int> SampleTypeIds { get; } = new List<int>();

        public ICollection<int> SamplePointIds { get; } = new List<int>();

        public StatusState Status { get; set; }

        public int? SuccessorThresholdRuleID { get; set; }

        public global::System.DateTime? UpdateDate { get; set; }

        public int UpdateUserId { get; set; }

        public string UpdateUsername { get; set; }

        public ICollection<int> VariableIds { get; } = new List<int>();
    }
}
