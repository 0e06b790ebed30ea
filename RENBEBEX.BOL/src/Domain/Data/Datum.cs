/*
 * Holds one data value with everything stored beside it: the variable, sample point, source, site
 * and sample type ids, the date and end date, text and an optional number. It also carries
 * location, sample and lab references, analysis details, five user-defined strings, limits and
 * attached documents.
 */
#nullable enable
using RENBEBEX.BOL.Domain.Documents;
using System.Collections;

namespace RENBEBEX.BOL.Domain.Data
{
    public class Datum
    {
        public long DataId { get; set; }
        public int VariableId { get; set; }
        public int SamplePointId { get; set; }
        public int SourceId { get; set; }
        public int SiteId { get; set; }
        public DateTime Date { get; set; }
        public string? Text { get; set; }
        public double? Value { get; set; }
        public string? Tag { get; set; }
        public int BatchId { get; set; }
        public bool? HasChanged { get; set; }
        public string? Comment { get; set; }
        /// <summary>
        /// StatusId is nullable but starts at 0, not null, on a new instance.
        /// </summary>
        public byte? StatusId { get; set; } = 0;
        public int SampleTypeId { get; set; }
        /// <summary>
        /// IsDeleted is an int here, not a bool.
        /// </summary>
        public int IsDeleted { get; set; }
        public DateTime? DateUpdated { get; set; }
        public int? UpdateUserId { get; set; }
        public DateTime EndDate { get; set; }
        public double LocationX { get; set; }
        public double LocationY { get; set; }
        public double LocationZ { get; set; }
        public int OriginalUnitId { get; set; }
        public int? FieldLogId { get; set; }
        public byte? Calculated { get; set; }
        public string? SampleRef { get; set; }
        public string? LabRef { get; set; }
        public DateTime? AnalysisDate { get; set; }
        public double? DetectionLimit { get; set; }
        public string? TestMethod { get; set; }
        public double? Uncertainty { get; set; }
        public string? DataQualifier { get; set; }
        public string? UDF1 { get; set; }
        public string? UDF2 { get; set; }
        public string? UDF3 { get; set; }
        public string? UDF4 { get; set; }
        public string? UDF5 { get; set; }
        public bool? IsThresholdBreach { get; set; }
        public int? SampleRefId { get; set; }
        public int? LabRefId { get; set; }
        public long? ImportDataId { get; set; }
        public bool AutoValidation { get; set; }
        /// <summary>
        /// Starts at -1 rather than 0.
        /// </summary>
        public double LessThanMultiplier { get; set; } = -1;
        public double? Min { get; set; }
        public double? Max { get; set; }
        /// <summary>
        /// Starts true, so a new instance has it on unless a caller clears it.
        /// </summary>
        public bool UpdateIfDuplicate { get; set; } = true;
        /// <summary>
        /// Get-only and empty at first, like the other document lists in this domain.
        /// </summary>
        public ICollection<Document> Documents { get; } = new List<Document>();
    }
}
