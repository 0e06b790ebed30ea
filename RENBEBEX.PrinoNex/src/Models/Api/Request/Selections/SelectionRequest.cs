/*
 * Holds a full data selection: date rules, the sites, sample points, variables, data sources,
 * sample types and qualifiers to include, value and reference filters, a status filter, folders
 * and ownership flags. Each IncludeAll flag sits beside its id list, and the lists are settable
 * and null unless assigned.
 */
using System;
using System.Collections.Generic;
using RENBEBEX.BOL.Domain;
using RENBEBEX.BOL.Domain.Enums.Selections;
using RENBEBEX.BOL.Domain.Selections;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Selections
{
    public class SelectionRequest
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public string Comment { get; set; }
        
        public DateType DateType { get; set; }

        public bool IncludeAllDates { get; set; }

        public DateOption DateOption { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        /// <summary>
        /// An int count that travels with DateMultipleUnit; 0 unless supplied.
        /// </summary>
        public int DateMultiple { get; set; }

        public DateMultipleUnit DateMultipleUnit { get; set; }

        public bool IncludeAllSites { get; set; }

        public IEnumerable<int> SiteIds { get; set; }

        public bool IncludeAllSamplePoints { get; set; }

        /// <summary>
        /// Sample points and variables are sent as OrderedItem entries rather than bare ids, unlike
        /// the other lists.
        /// </summary>
        public IEnumerable<BOL.Domain.Objects.OrderedItem> SamplePoints { get; set; }

        public IEnumerable<int> SamplePointGroupIds { get; set; }

        public bool IncludeAllVariables { get; set; }

        public IEnumerable<BOL.Domain.Objects.OrderedItem> Variables { get; set; }

        public IEnumerable<int> VariableSuiteIds { get; set; }

        public bool IncludeAllDataSources { get; set; }

        public IEnumerable<int> DataSourceIds { get; set; }

        /// <summary>
        /// Family ids are carried separately from the individual data source ids.
        /// </summary>
        public IEnumerable<int> DataSourceFamilyIds { get; set; }

        public bool IncludeAllSampleTypes { get; set; }

        public IEnumerable<int> SampleTypeIds { get; set; }

        public bool IncludeAllDataQualifiers { get; set; }

        public IEnumerable<int> DataQualifierIds { get; set; }

        public IEnumerable<string> Reports { get; set; }

        /// <summary>
        /// Both bounds are nullable and independent, and nothing here checks that ValueGreaterThan
        /// is below ValueLessThan.
        /// </summary>
        public double? ValueGreaterThan { get; set; }

        public double? ValueLessThan { get; set; }

        public string SampleRef { get; set; }

        public string LabRef { get; set; }

        public StatusFilter StatusFilter { get; set; }

        public bool BreachesOnly { get; set; }

        /// <summary>
        /// Int keys paired with string values.
        /// </summary>
        public IEnumerable<KeyValuePair<int, string>> Folders { get; set; }

        public int UserId { get; set; }

        /// <summary>
        /// The private and public flags are independent bools, so this type does not stop both
        /// being true.
        /// </summary>
        public bool IsMyPrivateSelection { get; set; }
        
        public bool IsPublicSelection { get; set; }

        public bool IsFiltered { get; set; }
    }
}
