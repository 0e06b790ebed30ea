/*
 * Returns one saved selection, the set of filters used to pick data. Each filter pairs an
 * IncludeAll flag with the ids it is limited to. The date part combines a date type, a date
 * option, an explicit start and end, and a multiple with its unit. Value bounds, references, a
 * status filter and owner and visibility flags complete the shape.
 */
using RENBEBEX.BOL.Domain;
using RENBEBEX.BOL.Domain.Enums.Selections;
using RENBEBEX.BOL.Domain.Selections;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Selections
{
    public class SelectionResponse
    {
        /// <summary>
        /// None of the collections here has an initializer, so each one is null unless the mapper
        /// sets it.
        /// </summary>
        public int Id { get; set; }
        public string Name { get; set; }
        public string Comment { get; set; }
        public DateType DateType { get; set; }
        /// <summary>
        /// The IncludeAll flags and their id lists are separate properties, so nothing in this type
        /// keeps them in step. A list may hold ids while its flag is true.
        /// </summary>
        public bool IncludeAllDates { get; set; }
        public DateOption DateOption { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public int DateMultiple { get; set; }
        public DateMultipleUnit DateMultipleUnit { get; set; }
        public IEnumerable<KeyValuePair<int, string>> Folders { get; set; }
        public bool IncludeAllSites { get; set; }
        public IEnumerable<int> SiteIds { get; set; }
        public bool IncludeAllSamplePoints { get; set; }
        /// <summary>
        /// Sample points and variables use the domain OrderedItem type, not plain int ids like the
        /// other filters.
        /// </summary>
        public IEnumerable<BOL.Domain.Objects.OrderedItem> SamplePoints { get; set; }
        public IEnumerable<int> SamplePointGroupIds { get; set; }
        public bool IncludeAllVariables { get; set; }
        public IEnumerable<BOL.Domain.Objects.OrderedItem> Variables { get; set; }
        public IEnumerable<int> VariableSuiteIds { get; set; }
        public bool IncludeAllDataSources { get; set; }
        public IEnumerable<int> DataSourceIds { get; set; }
        public IEnumerable<int> DataSourceFamilyIds { get; set; }
        public bool IncludeAllSampleTypes { get; set; }
        public IEnumerable<int> SampleTypeIds { get; set; }
        public bool IncludeAllDataQualifiers { get; set; }
        public IEnumerable<int> DataQualifierIds { get; set; }
        public IEnumerable<string> Reports { get; set; }
        /// <summary>
        /// Both bounds are nullable, so either one, both or neither may be set.
        /// </summary>
        public double? ValueGreaterThan { get; set; }
        public double? ValueLessThan { get; set; }
        public string SampleRef { get; set; }
        public string LabRef { get; set; }
        public StatusFilter StatusFilter { get; set; }
        public bool BreachesOnly { get; set; }
        public int UserId { get; set; }
        public bool IsMyPrivateSelection { get; set; }
        public bool IsPublicSelection { get; set; }
        public bool IsFiltered { get; set; }
    }
}
