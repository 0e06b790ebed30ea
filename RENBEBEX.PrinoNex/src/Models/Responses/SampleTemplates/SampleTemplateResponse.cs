/*
 * Describes a sample template as a full entity: name, data source, description, status, cost
 * history, linked variable and variable suite ids, container lines, documents, user-defined values
 * and last update user and date.
 */
using RENBEBEX.PrinoNex.Models.Responses.Documents;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.SampleTemplates
{
    public class SampleTemplateResponse : StandardEntityResponse
    {
        // Properties
        public int Id { get; set; }

        public string? Name { get; set; }

        public int DataSourceId { get; set; }

        public string? Description { get; set; }

        /// <summary>
        /// Status is a raw int here, while the site, threshold and sample point responses use
        /// StatusState.
        /// </summary>
        public int Status { get; set; }

        public ICollection<SampleTemplateCostHistoryResponse> CostHistory { get; } = [];

        public ICollection<int> VariableIds { get; } = [];

        public ICollection<int> VariableSuiteIds { get; } = [];

        /// <summary>
        /// Each entry is a SampleTemplateContainerResponse, so ids, display texts and quantity
        /// travel together per container.
        /// </summary>
        public ICollection<SampleTemplateContainerResponse> Containers { get; } = [];

        public ICollection<DocumentResponse> Documents { get; } = [];

        public ICollection<KeyValuePair<int, string>> UserDefinedValues { get; } = [];

        public int UpdateUserId { get; set; }

        public DateTime UpdateDate { get; set; }
    }
}
