/*
 * Holds a whole sample template for saving, with its data source, variables and variable suites,
 * documents and user-defined values. It also nests cost history and container entries. Every
 * collection is settable and null unless assigned.
 */
using System;
using System.Collections.Generic;
using RENBEBEX.PrinoNex.Models.Requests.SampleTemplates;

namespace RENBEBEX.PrinoNex.Models.Api.Request.SampleTemplates
{
    public class SampleTemplateSaveRequest
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int DataSourceId { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Optional last-update user and date; both stay null when not given.
        /// </summary>
        public int? UpdateUserId { get; set; }
        public DateTime? UpdateDate { get; set; }
        public IEnumerable<KeyValuePair<int, string>> UserDefinedValues { get; set; }
        public IEnumerable<int> VariableIds { get; set; }
        public IEnumerable<int> VariableSuiteIds { get; set; }
        public IEnumerable<SampleTemplateCostHistorySaveRequest> CostHistory { get; set; }
        public IEnumerable<SampleTemplateContainerRequest> Containers { get; set; }

        public IEnumerable<int> DocumentIds { get; set; }
    }
}
