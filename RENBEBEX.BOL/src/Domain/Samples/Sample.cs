/*
 * Describes one sample taken at a sample point: reference, taken, received and analysed dates,
 * data source, type, comments, reporting and deleted flags, update details, barcodes, user-defined
 * values and documents.
 */
using RENBEBEX.BOL.Domain.Documents;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.Samples
{
    public class Sample
    {
        public int Id { get; set; }

        public string? SampleReference { get; set; }

        /// <summary>
        /// The sample dates are nullable, so any of them may be unrecorded.
        /// </summary>
        public DateTime? SampleTakenOn { get; set; }

        public string? Comment { get; set; }

        public DateTime? AnalysedOn { get; set; }

        public int? DataSourceId { get; set; }

        public int? SamplePointId { get; set; }

        public string? InternalComment { get; set; }

        /// <summary>
        /// Barcodes are int-keyed text pairs; a list does not stop duplicate keys.
        /// </summary>
        public ICollection<KeyValuePair<int, string>> Barcodes { get; } = new List<KeyValuePair<int, string>>();

        public ICollection<KeyValuePair<int, string>> UserDefinedValues { get; } = new List<KeyValuePair<int, string>>(5);

        public int? SampleTypeId { get; set; }

        public DateTime? SampleReceivedOn { get; set; }

        public bool HasBeenReported { get; set; }

        public int UpdateUserId { get; set; }

        public DateTime UpdateDate { get; set; }

        public string? UpdateUsername { get; set; }

        public bool IsDeleted { get; set; }

        public ICollection<Document> Documents { get; } = new List<Document>();
    }
}
