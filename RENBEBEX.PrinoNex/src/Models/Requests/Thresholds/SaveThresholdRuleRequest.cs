/*
 * Carries every setting of one threshold rule when it is saved. These are the data sources, sample
 * types, sample points, variables and qualifiers it covers, how values are compared, and how
 * exceedances are counted. They also include a filter with its own bounds, list items and sample
 * points, and date, time, month and weekday windows. Multi-valued selections are get-only
 * collections that start as empty lists, so they are never null and cannot be reassigned.
 */
using RENBEBEX.BOL.Domain.Enums.Calendar;
using RENBEBEX.BOL.Domain.Enums.Thresholds;

namespace RENBEBEX.PrinoNex.Models.Requests.Thresholds;

public class SaveThresholdRuleRequest
{
    public int Id { get; set; }

    public bool ApplyTimeFilter { get; set; }

    public bool ApplyMonthFilter { get; set; }

    public bool AllDataSources { get; set; }

    public bool AllSampleTypes { get; set; }

    public bool AllSamplePoints { get; set; }

    public bool AllVariables { get; set; }

    public bool AllDataQualifiers { get; set; }

    public ComparisonType ComparisonType { get; set; }

    public ComparisonOperator? ComparisonOperator { get; set; }

    public int? ComparisonObjectId { get; set; }

    /// <summary>
    /// Nullable, unlike the other booleans here, so it can also be left unset.
    /// </summary>
    public bool? IndirectBreaches { get; set; }

    public InterpolationRule? ComparisonInterpolationRule { get; set; }

    public LocationMapping? ComparisonLocationMapping { get; set; }

    public int? ComparisonSamplePointId { get; set; }

    public IEnumerable<KeyValuePair<int, int>> ComparisonSamplePoints { get; } = new List<KeyValuePair<int, int>>();

    public int? CopyRuleId { get; set; }

    public IEnumerable<int> DataSourceIds { get; } = new List<int>();

    public IEnumerable<int> DataQualifierIds { get; } = new List<int>();

    public ExceedanceMode ExceedanceMode { get; set; }

    public int? ExceedanceCount { get; set; }

    public FrequencyUnit? ExceedancePeriod { get; set; }

    public DateTime? EndDate { get; set; }

    public DateTime? EndTime { get; set; }

    public Month? EndMonth { get; set; }

    public FilterMode FilterMode { get; set; }

    public int? FilterObjectId { get; set; }

    public FilterConstraint? FilterConstraint { get; set; }

    /// <summary>
    /// The filter bounds are text, not numbers, and this class does not parse them.
    /// </summary>
    public string? FilterLowerValue { get; set; }

    public string? FilterUpperValue { get; set; }

    public InterpolationRule? FilterInterpolationRule { get; set; }

    public LocationMapping? FilterLocationMapping { get; set; }

    public int? FilterSamplePointId { get; set; }

    public IEnumerable<KeyValuePair<int, string>> FilterListItems { get; } = new List<KeyValuePair<int, string>>();

    public IEnumerable<KeyValuePair<int, int>> FilterSamplePoints { get; } = new List<KeyValuePair<int, int>>();

    /// <summary>
    /// Seven independent weekday flags, each false unless set.
    /// </summary>
    public bool IncludeMonday { get; set; }

    public bool IncludeTuesday { get; set; }

    public bool IncludeWednesday { get; set; }

    public bool IncludeThursday { get; set; }

    public bool IncludeFriday { get; set; }

    public bool IncludeSaturday { get; set; }

    public bool IncludeSunday { get; set; }

    public int LevelTypeId { get; set; }

    public string Name { get; set; } = string.Empty;

    public IEnumerable<int> SampleTypeIds { get; } = new List<int>();

    public IEnumerable<int> SamplePointIds { get; } = new List<int>();

    public DateTime? StartDate { get; set; }

    public DateTime? StartTime { get; set; }

    public Month? StartMonth { get; set; }

    /// <summary>
    /// ThresholdId is a plain int, so an unset value reads as zero, as does the rule's own Id.
    /// </summary>
    public int ThresholdId { get; set; }

    public int? TransitionRuleId { get; set; }

    public IEnumerable<int> VariableIds { get; } = new List<int>();

}
