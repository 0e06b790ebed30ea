using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using RENBEBEX.BOL.Domain.Enums.Calendar;
using RENBEBEX.BOL.Domain.Enums.Thresholds;
using RENBEBEX.BOL.Enums;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Threshold
{
    /// <summary>
    /// Holds one threshold rule for saving: scope, comparison target, exceedance settings, a date,
    /// time, month and weekday window, and an optional value filter. Each list is get-only and
    /// starts empty, so it is never null and cannot be replaced through the property. ThresholdId
    /// ties the rule to its threshold.
    /// </summary>
    public class SaveThresholdRuleRequest
    {
        public int Id { get; set; }
        /// <summary>
        /// These flags sit beside the nullable start and end time and month fields.
        /// </summary>
        public bool ApplyTimeFilter { get; set; }
        public bool ApplyMonthFilter { get; set; }
        public bool AllDataSources { get; set; }
        public bool AllSampleTypes { get; set; }
        public bool AllSamplePoints { get; set; }
        public bool AllVariables { get; set; }
        public bool AllDataQualifiers { get; set; }
        public ComparisonType ComparisonType { get; set; }
        /// <summary>
        /// Every comparison field after ComparisonType is nullable, so a rule can carry a type with
        /// no operator, object, interpolation or location mapping set.
        /// </summary>
        public ComparisonOperator? ComparisonOperator { get; set; }
        public int? ComparisonObjectId { get; set; }
        public InterpolationRule? ComparisonInterpolationRule { get; set; }
        public LocationMapping? ComparisonLocationMapping { get; set; }
        public int? ComparisonSamplePointId { get; set; }
        /// <summary>
        /// Int to int pairs. Like the other lists, it is typed IEnumerable with no setter, so this
        /// type gives no way to add to it without a cast.
        /// </summary>
        public IEnumerable<KeyValuePair<int, int>> ComparisonSamplePoints { get; } = new List<KeyValuePair<int, int>>();
        public int? CopyRuleId { get; set; }
        public IEnumerable<int> DataSourceIds { get; } = new List<int>();
        [Range(0, 10000)]
        public ExceedanceMode ExceedanceMode { get; set; }
        /// <summary>
        /// Count and period are nullable and independent of the mode.
        /// </summary>
        public int? ExceedanceCount { get; set; }
        public FrequencyUnit? ExceedancePeriod { get; set; }
        public IEnumerable<int> DataQualifierIds { get; } = new List<int>();
        public DateTime? StartDate { get; set; }
        /// <summary>
        /// StartTime and EndTime are full DateTime values, so they carry a date part as well as a
        /// time.
        /// </summary>
        public DateTime? StartTime { get; set; }
        public Month? StartMonth { get; set; }
        public DateTime? EndDate { get; set; }
        public DateTime? EndTime { get; set; }
        public Month? EndMonth { get; set; }
        public FilterMode FilterMode { get; set; }
        public int? FilterObjectId { get; set; }
        public FilterConstraint? FilterConstraint { get; set; }
        /// <summary>
        /// The filter bounds are strings, not numbers, so any parsing happens outside this type.
        /// </summary>
        public string FilterLowerValue { get; set; }
        public string FilterUpperValue { get; set; }
        public InterpolationRule? FilterInterpolationRule { get; set; }
        public LocationMapping? FilterLocationMapping { get; set; }
        public int? FilterSamplePointId { get; set; }
        public IEnumerable<KeyValuePair<int, string>> FilterListItems { get; } = new List<KeyValuePair<int, string>>();
        public IEnumerable<KeyValuePair<int, int>> FilterSamplePoints { get; } = new List<KeyValuePair<int, int>>();
        /// <summary>
        /// Seven independent weekday flags, all false unless set.
        /// </summary>
        public bool IncludeMonday { get; set; }
        public bool IncludeTuesday { get; set; }
        public bool IncludeWednesday { get; set; }
        public bool IncludeThursday { get; set; }
        public bool IncludeFriday { get; set; }
        public bool IncludeSaturday { get; set; }
        public bool IncludeSunday { get; set; }
        public int LevelTypeId { get; set; }
        /// <summary>
        /// Required with a 255 character cap; the empty default fails Required.
        /// </summary>
        [Required, StringLength(255)]
        public string Name { get; set; } = string.Empty;
        public IEnumerable<int> SampleTypeIds { get; } = new List<int>();
        public IEnumerable<int> SamplePointIds { get; } = new List<int>();
        public IEnumerable<int> VariableIds { get; } = new List<int>();
        public int ThresholdId { get; set; }
        public int? TransitionRuleId { get; set; }
    }
}
