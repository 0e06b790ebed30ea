/*
 * Describes a lab reference. It adds to StandardEntityResponse an id, the required LabRef text,
 * optional links by id to a sample point, sample type, data source and sample template, flags and
 * dates for analysis and reporting, and attached Document objects.
 */
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.LabReferences
{
    public class LabReferenceResponse : StandardEntityResponse
    {
        public int Id { get; set; }
        /// <summary>
        /// Because this is required, every object initializer must set LabRef, so it cannot be left
        /// unassigned at construction.
        /// </summary>
        public required string LabRef { get; set; }
        public string Comment { get; set; } = string.Empty;

        public int? SamplePointId { get; set; }
        public int? SampleTypeId { get; set; }
        public int? DataSourceId { get; set; }
        public int? SampleTemplateId { get; set; }

        public bool IsAnalysed { get; set; }

        public DateTime? AnalysisDate { get; set; }

        public DateTime? ReceivedDate { get; set; }

        public bool IsReported { get; set; }

        public string TestMethod { get; set; } = string.Empty;

        public string Matrix { get; set; } = string.Empty;

        /// <summary>
        /// The capacity of 5 only presizes the list; more id/text pairs can still be added.
        /// </summary>
        public ICollection<KeyValuePair<int, string>> UserDefinedValues { get; } = new List<KeyValuePair<int, string>>(5);

        public ICollection<Document> Documents { get; } = [];
    }
}
