/*
 * Data contract for a sample: identifiers, dates, comments and links to a data source, sample
 * point and sample type, each given its wire name by its DataMember attribute. The references and
 * dates are nullable, so a missing value stays null rather than taking a default.
 */
using System.Runtime.Serialization;

namespace RENBEBEX.PrinoNex.Models.Requests.Samples
{
    [DataContract]
    public class SampleRequest
    {
        [DataMember(Name = "Id")]
        public int Id { get; set; }

        /// <summary>
        /// Barcodes are int-to-string pairs; the collection itself may be null.
        /// </summary>
        [DataMember(Name = "Barcodes")]
        public IEnumerable<KeyValuePair<int, string>>? Barcodes { get; set; }

        [DataMember(Name = "SampleReference")]
        public string? SampleReference { get; set; }

        [DataMember(Name = "SampleTakenOn")]
        public DateTime? SampleTakenOn { get; set; }

        [DataMember(Name = "Comment")]
        public string? Comment { get; set; }

        [DataMember(Name = "AnalysedOn")]
        public DateTime? AnalysedOn { get; set; }

        [DataMember(Name = "DataSourceId")]
        public int? DataSourceId { get; set; }

        [DataMember(Name = "SamplePointId")]
        public int? SamplePointId { get; set; }

        [DataMember(Name = "InternalComment")]
        public string? InternalComment { get; set; }

        [DataMember(Name = "SampleTypeId")]
        public int? SampleTypeId { get; set; }

        [DataMember(Name = "SampleReceivedOn")]
        public DateTime? SampleReceivedOn { get; set; }

        /// <summary>
        /// A plain bool, so when the field is absent it reads as false; IsDeleted below behaves the
        /// same.
        /// </summary>
        [DataMember(Name = "HasBeenReported")]
        public bool HasBeenReported { get; set; }

        /// <summary>
        /// Like Barcodes, user-defined values travel as int-to-string pairs.
        /// </summary>
        [DataMember(Name = "UserDefinedValues")]
        public IEnumerable<KeyValuePair<int, string>>? UserDefinedValues { get; set; }

        [DataMember(Name = "DocumentIds")]
        public IEnumerable<int>? DocumentIds { get; set; }

        [DataMember(Name = "IsDeleted")]
        public bool IsDeleted { get; set; }
    }
}
