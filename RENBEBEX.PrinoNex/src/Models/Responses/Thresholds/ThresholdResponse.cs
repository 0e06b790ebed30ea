/*
 * Describes a threshold as a full entity: a name, scope by data sources and families, data
 * qualifiers, sample points and groups, sample types and variables and suites, plus comment,
 * folders, documents and status.
 */
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.PrinoNex.Models.Responses.Documents;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.Thresholds
{
    public class ThresholdResponse : StandardEntityResponse
    {
        // Properties
        public int Id { get; set; }

        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// Each All flag sits beside its id lists, and this class keeps the two apart, so a
        /// response can carry both a true flag and ids.
        /// </summary>
        public bool AllDataSources { get; set; }

        public ICollection<int> DataSourceIds { get; } = [];

        public ICollection<int> DataSourceFamilyIds { get; } = [];

        public bool AllDataQualifiers { get; set; }

        public ICollection<int> DataQualifierIds { get; } = [];

        public bool AllSamplePoints { get; set; }

        /// <summary>
        /// Sample points can be named directly here or through SamplePointGroupIds, as two separate
        /// lists.
        /// </summary>
        public ICollection<int> SamplePointIds { get; } = [];

        public ICollection<int> SamplePointGroupIds { get; } = [];

        public bool AllSampleTypes { get; set; }

        public ICollection<int> SampleTypeIds { get; } = [];

        public bool AllVariables { get; set; }

        public string? Comment { get; set; }

        public ICollection<int> VariableIds { get; } = [];

        public ICollection<int> VariableSuiteIds { get; } = [];

        /// <summary>
        /// Folders are int-to-text pairs, added in place to a get-only list.
        /// </summary>
        public ICollection<KeyValuePair<int, string>> Folders { get; } = [];

        public ICollection<DocumentResponse> Documents { get; } = [];

        public StatusState Status { get; set; }
    }
}
