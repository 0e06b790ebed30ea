/*
 * Returns one threshold: its name, comment, status and the base fields from
 * StandardEntityResponse, plus the scope of data it covers. For data sources, data qualifiers,
 * sample points, sample types and variables, an All flag sits beside the matching id lists.
 * Folders and documents come alongside.
 */
using RENBEBEX.BOL.Domain.Enums.System;
using RENBEBEX.PrinoNex.Models.Api.Response.Application;
using RENBEBEX.PrinoNex.Models.Api.Response.Documents;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Thresholds
{
    public class ThresholdResponse : StandardEntityResponse
    {
        public int Id { get; set; }
        public bool AllDataSources { get; set; }
        public bool AllDataQualifiers { get; set; }
        public bool AllSamplePoints { get; set; }
        public bool AllSampleTypes { get; set; }
        public bool AllVariables { get; set; }
        public string Comment { get; set; }
        public StatusState Status { get; set; }
        /// <summary>
        /// Every collection here has no setter and starts as an empty list, so none is ever null.
        /// Fill them with Add.
        /// </summary>
        public ICollection<int> DataQualifierIds { get; } = new List<int>();
        public ICollection<int> DataSourceIds { get; } = new List<int>();
        public ICollection<int> DataSourceFamilyIds { get; } = new List<int>();
        public ICollection<DocumentResponse> Documents { get; } = new List<DocumentResponse>();
        public ICollection<KeyValuePair<int, string>> Folders { get; } = new List<KeyValuePair<int, string>>();
        /// <summary>
        /// Name defaults to an empty string rather than null, unlike Comment.
        /// </summary>
        public string Name { get; set; } = string.Empty;
        public ICollection<int> SamplePointIds { get; } = new List<int>();
        public ICollection<int> SamplePointGroupIds { get; } = new List<int>();
        public ICollection<int> SampleTypeIds { get; } = new List<int>();
        public ICollection<int> VariableIds { get; } = new List<int>();
        public ICollection<int> VariableSuiteIds { get; } = new List<int>();
    }
}
