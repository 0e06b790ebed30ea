/*
 * Holds a threshold's name, comment and scope. For each of data qualifiers, data sources, sample
 * points, sample types and variables, an All flag sits beside id lists, and documents and folders
 * are listed too.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Threshold
{
    public class SaveThresholdRequest
    {
        /// <summary>
        /// Nullable, unlike the other save requests here, so the id may be omitted entirely.
        /// </summary>
        public int? Id { get; set; }
        public bool AllDataQualifiers { get; set; }
        public bool AllDataSources { get; set; }
        public bool AllSamplePoints { get; set; }
        public bool AllSampleTypes { get; set; }
        public bool AllVariables { get; set; }
        /// <summary>
        /// Comment and Name start as empty strings and every list starts empty, so none is null
        /// unless a client explicitly sends null.
        /// </summary>
        [StringLength(2000)]
        public string Comment { get; set; } = string.Empty;
        public IEnumerable<int> DataQualifierIds { get; set; } = new List<int>();
        public IEnumerable<int> DataSourceIds { get; set; } = new List<int>();
        public IEnumerable<int> DataSourceFamilyIds { get; set; } = new List<int>();
        public IEnumerable<int> DocumentIds { get; set; } = new List<int>();
        public IEnumerable<int> FolderIds { get; set; } = new List<int>();
        /// <summary>
        /// Model validation requires Name and caps it at 255 characters. The empty default does not
        /// satisfy Required, because Required rejects empty strings by default.
        /// </summary>
        [Required, StringLength(255)]
        public string Name { get; set; } = string.Empty;
        public IEnumerable<int> SamplePointIds { get; set; } = new List<int>();
        public IEnumerable<int> SamplePointGroupIds { get; set; } = new List<int>();
        public IEnumerable<int> SampleTypeIds { get; set; } = new List<int>();
        public IEnumerable<int> VariableIds { get; set; } = new List<int>();
        public IEnumerable<int> VariableSuiteIds { get; set; } = new List<int>();
    }
}
