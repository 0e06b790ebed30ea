/*
 * Returns one threshold rule, tied to its threshold by ThresholdId. A rule combines a comparison,
 * an exceedance mode with an optional count and period, and an optional filter with lower and
 * upper values and list items. It also has start and end dates, times and months, weekday flags,
 * and a data scope of All flags and id lists. The base fields come from StandardEntityResponse.
 */
using RENBEBEX.BOL.Domain.Enums.Calendar;
using RENBEBEX.BOL.Domain.Enums.System;
using RENBEBEX.BOL.Domain.Enums.Thresholds;
using RENBEBEX.PrinoNex.Models.Api.Response.Application;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Thresholds
{
    public class ThresholdRuleResponse : StandardEntityResponse
    {
        public int Id { get; set; }
        /// <summary>
        /// The two Apply flags are stored apart from the StartTime, EndTime, StartMonth and
        /// EndMonth values, so each has to be read with its own flag.
        /// </summary>
        public bool ApplyTimeFilter { get; set; }
        public bool ApplyMonthFilter { get; set; }
        public bool AllVariables { get; set; }
        public bool AllDataSources { get; set; }
        public bool AllDataQualifiers { get; set; }
        public bool AllSampleTypes { get; set; }
        public bool AllSamplePoints { get; set; }
        /// <summary>
        /// ComparisonType always has a value, but the operator, target object, interpolation rule
        /// and location mapping are nullable, so a rule need not carry every comparison part.
        /// </summary>
        public ComparisonType ComparisonType { get; set; }
        public ComparisonOperator? ComparisonOperator { get; set; }
        public int? ComparisonObjectId { get; set; }
        public InterpolationRule? ComparisonInterpolationRule { get; set; }
        public LocationMapping? ComparisonLocationMapping { get; set; }
        /// <summary>
        /// This is a single sample point id. ComparisonSamplePoints further down holds int/int
        /// pairs.
        /// </summary>
        public int? ComparisonSamplePointId { get; set; }
        /// <summary>
        /// ExceedanceMode always has a value. ExceedanceCount and ExceedancePeriod, a
        /// FrequencyUnit, are optional.
        /// </summary>
        public ExceedanceMode ExceedanceMode { get; set; }
        public int? ExceedanceCount { get; set; }
        public FrequencyUnit? ExceedancePeriod { get; set; }
        public Month? EndMonth { get; set; }
        /// <summary>
        /// Dates and times are separate nullable DateTime values. StartDate and StartTime further
        /// down mirror EndDate and EndTime.
        /// </summary>
        public DateTime? EndDate { get; set; }
        public DateTime? EndTime { get; set; }
        /// <summary>
        /// FilterMode always has a value. The filter's object, constraint, bounds, interpolation
        /// rule, location mapping and sample point are each optional.
        /// </summary>
        public FilterMode FilterMode { get; set; }
        public int? FilterObjectId { get; set; }
        public FilterConstraint? FilterConstraint { get; set; }
        public double? FilterLowerValue { get; set; }
        public double? FilterUpperValue { get; set; }
        public InterpolationRule? FilterInterpolationRule { get; set; }
        public LocationMapping? FilterLocationMapping { get; set; }
        public int? FilterSamplePointId { get; set; }
        /// <summary>
        /// There is one flag per weekday, and each reads false when unset.
        /// </summary>
        public bool IncludeMonday { get; set; }
        public bool IncludeTuesday { get; set; }
        public bool IncludeWednesday { get; set; }
        public bool IncludeThursday { get; set; }
        public bool IncludeFriday { get; set; }
        public bool IncludeSaturday { get; set; }
        public bool IncludeSunday { get; set; }        
        public int? LevelTypeId { get; set; }
        public DateTime? StartTime { get; set; }
        public Month? StartMonth { get; set; }
        public DateTime? StartDate { get; set; }
        public int ThresholdId { get; set; }
        public StatusState Status { get; set; }
        /// <summary>
        /// Every collection here has no setter and starts empty, so none is null. Add items to them
        /// rather than assigning a new list.
        /// </summary>
        public ICollection<KeyValuePair<int, int>> ComparisonSamplePoints { get; } = new List<KeyValuePair<int, int>>();
        public ICollection<int> DataSourceIds { get; } = new List<int>();
        public ICollection<int> DataQualifierIds { get; } = new List<int>();
        /// <summary>
        /// FilterListItems holds id/text pairs, unlike the int/int pairs of the two sample point
        /// lists.
        /// </summary>
        public ICollection<KeyValuePair<int, string>> FilterListItems { get; } = new List<KeyValuePair<int, string>>();
        public ICollection<KeyValuePair<int, int>> FilterSamplePoints { get; } = new List<KeyValuePair<int, int>>();
        /// <summary>
        /// Name defaults to an empty string rather than null.
        /// </summary>
        public string Name { get; set; } = string.Empty;
        public ICollection<int> SampleTypeIds { get; } = new List<int>();
        public ICollection<int> SamplePointIds { get; } = new List<int>();
        public ICollection<int> VariableIds { get; } = new List<int>();
    }
}
