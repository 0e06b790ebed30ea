/*
 * Definition of a threshold and its scope. All* flags sit beside get-only id lists for qualifiers,
 * sample points and groups, sample types, data sources and families, variables and suites. These
 * lists are created empty, so callers fill them with Add instead of assigning. Documents, status
 * and audit fields come along with it.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;

namespace RENBEBEX.BOL.Domain.Thresholds
{
    public class Threshold
    {
        public int Id { get; set; }

        public bool AllDataQualifiers { get; set; }

        public bool AllSamplePoints { get; set; }

        public bool AllSampleTypes { get; set; }

        public bool AllDataSources { get; set; }

        public bool AllVariables { get; set; }

        public string Comment { get; set; }

        public bool ComplianceGrid { get; set; }

        /// <summary>
        /// None of these lists has a setter, so replacing their contents means clearing and
        /// re-adding on the same instance.
        /// </summary>
        public ICollection<int> DataQualifierIds { get; } = new List<int>();

        public ICollection<int> DataSourceIds { get; } = new List<int>();

        public ICollection<int> DataSourceFamilyIds { get; } = new List<int>();

        public ICollection<Document> Documents { get; } = new List<Document>();

        public string Name { get; set; }

        public bool Preset { get; set; }

        public ICollection<int> SamplePointIds { get; } = new List<int>();

        public ICollection<int> SamplePointGroupIds { get; } = new List<int>();

        public ICollection<int> SampleTypeIds { get; } = new List<int>();

        public StatusState Status { get; set; }

        public global::System.DateTime? UpdateDate { get; set; }

        public int UpdateUserId { get; set; }

        public string UpdateUsername { get; set; }

        public ICollection<int> VariableIds { get; } = new List<int>();

        public ICollection<int> VariableSuiteIds { get; } = new List<int>();
    }
}
