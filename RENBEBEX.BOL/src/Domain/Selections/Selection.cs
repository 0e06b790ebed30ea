using System;

using RENBEBEX.BOL.Domain.Enums.Selections;
using RENBEBEX.BOL.Domain.Objects;

namespace RENBEBEX.BOL.Domain.Selections
{
    /// <summary>
    /// The full criteria of a saved data selection. Each IncludeAll flag sits next to a list of ids
    /// or items. MinDate and MaxDate give the widest range allowed.
    /// </summary>
    public class Selection
    {
        /// <summary>
        /// The lower bound used for open-ended date ranges.
        /// </summary>
        public static DateTime MinDate { get; } = new(1800, 1, 1);

        /// <summary>
        /// The upper bound used for open-ended date ranges.
        /// </summary>
        public static DateTime MaxDate { get; } = new(3000, 12, 31);

        public Selection()
        {
        }

        public int Id { get; set; }

        public string? Name { get; set; }

        public string? Comment { get; set; }

        public DateType DateType { get; set; }

        public bool IncludeAllDates { get; set; }

        public DateOption DateOption { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        /// <summary>
        /// Used together with DateMultipleUnit for relative ranges.
        /// </summary>
        public int DateMultiple { get; set; }

        public DateMultipleUnit DateMultipleUnit { get; set; }

        public bool IncludeAllSites { get; set; }

        public IEnumerable<int>? SiteIds { get; set; }

        public bool IncludeAllSamplePoints { get; set; }

        public IEnumerable<Objects.OrderedItem>? SamplePoints { get; set; }

        public IEnumerable<int>? SamplePointGroupIds { get; set; }

        public IEnumerable<int>? SamplePointTypeIds { get; set; }

        public bool IncludeAllVariables { get; set; }

        public IEnumerable<Objects.OrderedItem>? Variables { get; set; }

        public IEnumerable<int>? VariableSuiteIds { get; set; }

        public bool IncludeAllDataSources { get; set; }

        public IEnumerable<Objects.OrderedItem>? DataSources { get; set; }

        public IEnumerable<int>? DataSourceFamilyIds { get; set; }

        public bool IncludeAllSampleTypes { get; set; }

        public IEnumerable<Objects.OrderedItem>? SampleTypes { get; set; }

        public bool IncludeAllDataQualifiers { get; set; }

        public IEnumerable<int>? DataQualifierIds { get; set; }

        public IEnumerable<string>? Reports { get; set; }

        public double? ValueGreaterThan { get; set; }

        public double? ValueLessThan { get; set; }

        public IEnumerable<MatchRule.Rule>? SampleRefMatches { get; set; }

        public IEnumerable<MatchRule.Rule>? LabRefMatches { get; set; }

        public StatusFilter StatusFilter { get; set; }

        public bool BreachesOnly { get; set; }

        public IEnumerable<KeyValuePair<int, string>>? Folders { get; set; }

        /// <summary>
        /// Visibility flags for the selection.
        /// </summary>
        public bool IsMyPrivateSelection { get; set; }

        public bool IsPublicSelection { get; set; }

        public int UserId { get; set; }

        public bool IsFiltered { get; set; }

        public DateTime? UpdatedDate { get; set; }

        public int? UpdateUserId { get; set; }

        public string? UpdateUsername { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether advanced options are enabled for the selection
        /// When true, advanced options are visible/available; when false, they are hidden
        /// </summary>
        public bool AdvancedOptionsEnabled { get; set; }

        public ICollection<int> SiteGroupIds { get; } = [];

        /// <summary>
        /// The end of the range can be relative too. These are nullable, so null means it is not
        /// used.
        /// </summary>
        public DateOption? EndDateOption { get; set; }

        public int? EndDateMultiple { get; set; }

        public DateMultipleUnit? EndDateUnitID { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to filter data by time
        /// </summary>
        public bool FilterTime { get; set; }

        /// <summary>
        /// Gets or sets the start time for filtering data
        /// </summary>
        public DateTime? StartTime { get; set; }

        /// <summary>
        /// Gets or sets the end time for filtering data
        /// </summary>
        public DateTime? EndTime { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to filter data by month
        /// </summary>
        public bool FilterMonth { get; set; }

        /// <summary>
        /// Gets or sets the start month for filtering data
        /// </summary>
        public byte? StartMonth { get; set; }

        /// <summary>
        /// Gets or sets the end month for filtering data
        /// </summary>
        public byte? EndMonth { get; set; }

        /// <summary>
        /// Filter by day of week - Monday
        /// </summary>
        public bool FilterMonday { get; set; }

        /// <summary>
        /// Filter by day of week - Tuesday
        /// </summary>
        public bool FilterTuesday { get; set; }

        /// <summary>
        /// Filter by day of week - Wednesday
        /// </summary>
        public bool FilterWednesday { get; set; }

        /// <summary>
        /// Filter by day of week - Thursday
        /// </summary>
        public bool FilterThursday { get; set; }

        /// <summary>
        /// Filter by day of week - Friday
        /// </summary>
        public bool FilterFriday { get; set; }

        /// <summary>
        /// Filter by day of week - Saturday
        /// </summary>
        public bool FilterSaturday { get; set; }

        /// <summary>
        /// Filter by day of week - Sunday
        /// </summary>
        public bool FilterSunday { get; set; }
    }
}
