/*
 * Holds one historic state of a data value, together with the names, statuses and variable
 * settings shown beside it. It repeats most Datum fields and adds site, sample point, variable,
 * source and sample type names, plus the original text and its culture. It also keeps separate
 * Status values for the record and for its site, sample point, variable and source. Its three
 * collections are get-only and start empty.
 */
#nullable enable
using RENBEBEX.BOL.Domain.Documents;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Variables;
using System.Collections;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.Data
{
    public class DatumHistory
    {
        public long Id { get; set; }
        public DateTime? UpdateDate { get; set; }
        public int? SiteId { get; set; }
        public int? SamplePointId { get; set; }
        public string? SamplePointName { get; set; }
        public int? VariableId { get; set; }
        public string? VariableName { get; set; }
        public int? SourceId { get; set; }
        public string? Source { get; set; }
        public DateTime? Date { get; set; }
        public string? Text { get; set; }
        public double? NumericValue { get; set; }
        public string? OriginalText { get; set; }
        public string? OriginalTextCulture { get; set; }
        public string? SampleRef { get; set; }
        public long DataId { get; set; }
        public string? Comment { get; set; }
        public string? UpdateUser { get; set; }
        /// <summary>
        /// NumericValue and Value are two separate nullable doubles; nothing here keeps them equal.
        /// </summary>
        public double? Value { get; set; }
        public string? Tag { get; set; }
        public int BatchId { get; set; }
        /// <summary>
        /// HasChanged is an int here, where Datum holds a nullable bool. Deleted is a bool, where
        /// Datum holds an int IsDeleted.
        /// </summary>
        public int HasChanged { get; set; }
        public bool Deleted { get; set; }
        public int UpdateUserID { get; set; }
        public DateTime EndDate { get; set; }
        public double LocationX { get; set; }
        public double LocationY { get; set; }
        public double LocationZ { get; set; }
        public byte? Calculated { get; set; }
        public byte CalcStatus { get; set; }
        public string? LabRef { get; set; }
        /// <summary>
        /// The 5 is only the list's starting capacity, so more or fewer pairs may be added. The
        /// UDF1 to UDF5 strings below are kept apart from this list.
        /// </summary>
        public ICollection<KeyValuePair<int, string>> UserDefinedValues { get; } = new List<KeyValuePair<int, string>>(5);
        public bool AutoValidation { get; set; }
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
        /// <summary>
        /// A nullable int beside the Status enum below; nothing here keeps the two in step.
        /// </summary>
        public int? StatusId { get; set; }
        public int? SampleRefId { get; set; }
        public int? LabRefId { get; set; }
        public int SampleTypeId { get; set; }
        public string? SampleType { get; set; }
        public long? ImportDataId { get; set; }
        public double? Min { get; set; }
        public double? Max { get; set; }
        public ICollection<Document> Documents { get; } = new List<Document>();
        public VariableType VariableType { get; set; }
        public int VariableDecimalPlaces { get; set; }
        public ICollection<string> VariableOptions { get; } = new List<string>();
        /// <summary>
        /// Optional, unlike VariableType and VariableDecimalPlaces, which are value types and so
        /// always hold a value.
        /// </summary>
        public double? VariablePreviousValue { get; set; }
        public Status Status { get; set; }
        public Status SiteStatus { get; set; }
        public Status SamplePointStatus { get; set; }
        public Status VariableStatus { get; set; }
        public Status SourceStatus { get; set; }
        public string? FileName { get; set; }
    }
}
