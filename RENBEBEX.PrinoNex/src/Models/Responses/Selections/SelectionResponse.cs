/*
 * Carries a saved selection's full filter set: dates, sites, sample points, variables, data
 * sources, sample types, qualifiers, reports, value bounds, reference match rules, status, and
 * time, month and weekday filters. Sites, sample points, variables, data sources, sample types and
 * data qualifiers each have an IncludeAll flag next to their lists; nothing in this class ties a
 * flag to its list, so both are carried as set. It also records ownership and visibility flags and
 * inherits shared entity fields from StandardEntityResponse.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Selections 
{
    public class SelectionResponse : Responses.Objects.StandardEntityResponse 
    {
        public int Id { get; set; }
        public string? Name { get; set; }
        public string? Comment { get; set; }
        public BOL.Domain.Enums.Selections.DateType DateType { get; set; }
        public bool IncludeAllDates { get; set; }
        public BOL.Domain.Enums.Selections.DateOption DateOption { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        /// <summary>
        /// DateMultiple and DateMultipleUnit are two separate fields; EndDateMultiple and
        /// EndDateUnitID below are their nullable end-date counterparts.
        /// </summary>
        public int DateMultiple { get; set; }
        public BOL.Domain.Enums.Selections.DateMultipleUnit DateMultipleUnit { get; set; }
        public IEnumerable<KeyValuePair<int, string>>? Folders { get; set; }
        public bool IncludeAllSites { get; set; }
        public IEnumerable<int>? SiteIds { get; set; }
        /// <summary>
        /// Unlike SiteIds, this is getter-only and starts empty, so it is never null and is filled
        /// with Add.
        /// </summary>
        public ICollection<int> SiteGroupIds { get; } = new List<int>();
        public bool IncludeAllSamplePoints { get; set; }
        /// <summary>
        /// OrderedItem lists carry an order with each item, while the group and type lists are
        /// plain ids.
        /// </summary>
        public IEnumerable<BOL.Domain.Objects.OrderedItem>? SamplePoints { get; set; }
        public IEnumerable<int>? SamplePointGroupIds { get; set; }
        public IEnumerable<int>? SamplePointTypeIds { get; set; }
        public bool IncludeAllVariables { get; set; }
        public IEnumerable<BOL.Domain.Objects.OrderedItem>? Variables { get; set; }
        public IEnumerable<int>? VariableSuiteIds { get; set; }
        public bool IncludeAllDataSources { get; set; }
        public IEnumerable<BOL.Domain.Objects.OrderedItem>? DataSources { get; set; }
        public IEnumerable<int>? DataSourceFamilyIds { get; set; }
        public bool IncludeAllSampleTypes { get; set; }
        public IEnumerable<BOL.Domain.Objects.OrderedItem>? SampleTypes { get; set; }
        public bool IncludeAllDataQualifiers { get; set; }
        public IEnumerable<int>? DataQualifierIds { get; set; }
        public IEnumerable<string>? Reports { get; set; }
        /// <summary>
        /// Either bound may be null; nothing here checks one against the other.
        /// </summary>
        public double? ValueGreaterThan { get; set; }
        public double? ValueLessThan { get; set; }
        public IEnumerable<MatchRule.RuleResponse>? SampleRefMatches { get; set; }
        public IEnumerable<MatchRule.RuleResponse>? LabRefMatches { get; set; }
        public BOL.Domain.Objects.StatusFilter StatusFilter { get; set; }
        public bool BreachesOnly { get; set; }
        public int UserId { get; set; }
        public bool IsMyPrivateSelection { get; set; }
        public bool IsPublicSelection { get; set; }
        public bool IsFiltered { get; set; }
        public bool AdvancedOptionsEnabled { get; set; }
        public BOL.Domain.Enums.Selections.DateOption? EndDateOption { get; set; }
        public int? EndDateMultiple { get; set; }
        public BOL.Domain.Enums.Selections.DateMultipleUnit? EndDateUnitID { get; set; }
        public bool FilterTime { get; set; }
        /// <summary>
        /// StartTime and EndTime are nullable DateTime values, and StartMonth and EndMonth nullable
        /// bytes; no range is checked here.
        /// </summary>
        public DateTime? StartTime { get; set; }
        public DateTime? EndTime { get; set; }
        public bool FilterMonth { get; set; }
        public byte? StartMonth { get; set; }
        public byte? EndMonth { get; set; }
        /// <summary>
        /// Seven separate day flags, each false by default.
        /// </summary>
        public bool FilterMonday { get; set; }
        public bool FilterTuesday { get; set; }
        public bool FilterWednesday { get; set; }
        public bool FilterThursday { get; set; }
        public bool FilterFriday { get; set; }
        public bool FilterSaturday { get; set; }
        public bool FilterSunday { get; set; }
    }
}
