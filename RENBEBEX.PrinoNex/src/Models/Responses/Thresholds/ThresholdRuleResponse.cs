/*
 * Describes one threshold rule in full, linked to its parent by ThresholdId. It carries the rule's
 * scope and how values are compared and counted. It also holds an optional filter and the month,
 * date, time and weekday windows the rule applies in. Comparison and filter settings use matching
 * sets of interpolation rule, location mapping and sample point fields.
 */
using RENBEBEX.BOL.Domain.Enums.Calendar;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Enums.Thresholds;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.Thresholds
{
    public class ThresholdRuleResponse : StandardEntityResponse
    {
        // Properties
        public int Id { get; set; }

        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// As on ThresholdResponse, each All flag and its id list are stored side by side.
        /// </summary>
        public ICollection<int> DataSourceIds { get; } = [];

        public bool AllDataSources { get; set; }

        public ICollection<int> DataQualifierIds { get; } = [];

        public bool AllDataQualifiers { get; set; }

        /// <summary>
        /// These two booleans are separate from the start and end month, date and time values
        /// further down, which stay nullable.
        /// </summary>
        public bool ApplyTimeFilter { get; set; }

        public bool ApplyMonthFilter { get; set; }

        public ICollection<int> SampleTypeIds { get; } = [];

        public bool AllSampleTypes { get; set; }

        public bool AllSamplePoints { get; set; }

        public ICollection<int> SamplePointIds { get; } = [];

        public bool AllVariables { get; set; }

        public ICollection<int> VariableIds { get; } = [];

        /// <summary>
        /// ComparisonType is required, while the operator, object id and other comparison details
        /// are nullable.
        /// </summary>
        public ComparisonType ComparisonType { get; set; }

        public ComparisonOperator? ComparisonOperator { get; set; }

        public int? ComparisonObjectId { get; set; }

        public bool? IndirectBreaches { get; set; }

        public InterpolationRule? ComparisonInterpolationRule { get; set; }

        public LocationMapping? ComparisonLocationMapping { get; set; }

        public int? ComparisonSamplePointId { get; set; }

        /// <summary>
        /// Pairs of int ids, one list for comparison and a matching one for the filter, each a list
        /// rather than a map, so a key may repeat.
        /// </summary>
        public ICollection<KeyValuePair<int, int>> ComparisonSamplePoints { get; } = [];

        /// <summary>
        /// ExceedanceMode is required, while the count and period that go with it are nullable.
        /// </summary>
        public ExceedanceMode ExceedanceMode { get; set; }

        public int? ExceedanceCount { get; set; }

        public FrequencyUnit? ExceedancePeriod { get; set; }

        public Month? EndMonth { get; set; }

        public DateTime? EndDate { get; set; }

        public DateTime? EndTime { get; set; }

        /// <summary>
        /// FilterMode is required; the object id, constraint, list items, bounds and location
        /// fields after it are optional or start empty.
        /// </summary>
        public FilterMode FilterMode { get; set; }

        public int? FilterObjectId { get; set; }

        public FilterConstraint? FilterConstraint { get; set; }

        public ICollection<KeyValuePair<int, string>> FilterListItems { get; } = [];

        public double? FilterLowerValue { get; set; }

        public double? FilterUpperValue { get; set; }

        public InterpolationRule? FilterInterpolationRule { get; set; }

        public LocationMapping? FilterLocationMapping { get; set; }

        public int? FilterSamplePointId { get; set; }

        public ICollection<KeyValuePair<int, int>> FilterSamplePoints { get; } = [];

        /// <summary>
        /// Seven separate flags, one per weekday, each defaulting to false.
        /// </summary>
        public bool IncludeMonday { get; set; }

        public bool IncludeTuesday { get; set; }

        public bool IncludeWednesday { get; set; }

        public bool IncludeThursday { get; set; }

        public bool IncludeFriday { get; set; }

        public bool IncludeSaturday { get; set; }

        public bool IncludeSunday { get; set; }

        /// <summary>
        /// An optional level type id; ThresholdLevelTypeVariableResponse pairs level type ids with
        /// variables.
        /// </summary>
        public int? LevelTypeId { get; set; }

        public DateTime? StartTime { get; set; }

        public Month? StartMonth { get; set; }

        public DateTime? StartDate { get; set; }

        public int ThresholdId { get; set; }

        public StatusState Status { get; set; }
    }
}
