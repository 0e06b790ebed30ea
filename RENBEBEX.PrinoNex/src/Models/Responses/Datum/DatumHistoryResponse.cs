/*
 * Carries one datum record for the response. It holds ids and names for the site, sample point,
 * variable and source, the value fields, sample and lab references, location, analysis details and
 * variable limits. It also keeps separate statuses for the datum and for each linked object. It is
 * a plain settable bag with no logic: whatever builds it fills the properties, and its three
 * collections start empty and are filled by adding to them.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Variables;
using RENBEBEX.PrinoNex.Models.Responses.Documents;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.Datum
{
    public class DatumHistoryResponse : StandardEntityResponse
    {
        public long Id { get; set; }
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
        public string SampleRef { get; set; }
        public long DataId { get; set; }
        public string Comment { get; set; }
        public string UpdateUser { get; set; }
        public double? Value { get; set; }
        public string Tag { get; set; }
        public int BatchId { get; set; }
        public int HasChanged { get; set; }
        public int UpdateUserID { get; set; }
        public DateTime EndDate { get; set; }
        public double LocationX { get; set; }
        public double LocationY { get; set; }
        public double LocationZ { get; set; }
        public byte? Calculated { get; set; }
        public byte CalcStatus { get; set; }
        public string LabRef { get; set; }
        public bool AutoValidation { get; set; }
        public DateTime? AnalysisDate { get; set; }
        public double? DetectionLimit { get; set; }
        public string? TestMethod { get; set; }
        public double? Uncertainty { get; set; }
        public string? DataQualifier { get; set; }
        public bool? IsThresholdBreach { get; set; }
        public Status Status { get; set; }
        public int? SampleRefId { get; set; }
        public int? LabRefId { get; set; }
        public int SampleTypeId { get; set; }
        public string SampleType { get; set; }
        public long? ImportDataId { get; set; }
        /// <summary>
        /// Defaults to an empty string, so a record built without a file name serialises an empty
        /// value instead of null.
        /// </summary>
        public string FileName { get; set; } = string.Empty;

        public double? Min { get; set; }
        public double? Max { get; set; }
        public VariableType VariableType { get; set; }
        public int VariableDecimalPlaces { get; set; }
        public double? VariablePreviousValue { get; set; }

        /// <summary>
        /// Each linked object's status is kept apart from the datum's own Status, so the datum and
        /// its site, sample point, variable or source can each report a different state.
        /// </summary>
        public Status SiteStatus {  get; set; }
        public Status SamplePointStatus { get; set; }
        public Status VariableStatus { get; set; }
        public Status SourceStatus { get; set; }

        /// <summary>
        /// Get-only and created empty, so callers add pairs instead of replacing the list; the
        /// capacity of 5 only pre-sizes the list and does not cap how many pairs it holds.
        /// </summary>
        public ICollection<KeyValuePair<int, string>> UserDefinedValues { get; } = new List<KeyValuePair<int, string>>(5);

        public ICollection<DocumentResponse> Documents { get; } = new List<DocumentResponse>();
        
        public ICollection<string> VariableOptions { get; } = new List<string>();
    }
}
