/*
 * Carries one import row with the text as read beside its resolved form. For most fields, a string
 * property named Original... sits next to a typed value or an id, such as OriginalDate with Date
 * or OriginalSite with SiteId. Per-field status values, per-object alias permissions and
 * user-defined values complete the row. It is a plain settable bag with no logic.
 */
using RENBEBEX.BOL.Domain.Enums.Importing;

namespace RENBEBEX.PrinoNex.Models.Responses.Importing
{
    public class ImportDataResponse
    {
        public long Id { get; set; }
        public int BatchId { get; set; }

        public int? VariableId { get; set; }
        public string? OriginalVariable { get; set; }

        public int? SiteId { get; set; }
        public string? OriginalSite { get; set; }

        public int? SamplePointId { get; set; }
        public string? OriginalSamplePoint { get; set; }

        public int? DataSourceId { get; set; }
        public string? OriginalDataSource { get; set; }

        public DateTime? Date { get; set; }
        public string? OriginalDate { get; set; }
        /// <summary>
        /// The date and the time text are kept as two strings beside one DateTime? value.
        /// </summary>
        public string? OriginalTime { get; set; }

        public string? OriginalValue { get; set; }
        /// <summary>
        /// Three forms of the value sit together: the original text with its culture, a converted
        /// double and a Value string.
        /// </summary>
        public string? OriginalValueCulture { get; set; }
        public double? ConvertedValue { get; set; }
        public string? Value { get; set; }
        public string? Comment { get; set; }

        public int? SampleTypeId { get; set; }
        public string? OriginalSampleType { get; set; }

        public int? SampleReferenceId { get; set; }
        public string? OriginalSampleReference { get; set; }
        /// <summary>
        /// Sample and lab references each have an id, the original text and a separate string form.
        /// </summary>
        public string? SampleReference { get; set; }

        public int? LabReferenceId { get; set; }
        public string? OriginalLabReference { get; set; }
        public string? LabReference { get; set; }

        public string? Tag { get; set; }

        public DateTime? EndDate { get; set; }
        public string? OriginalEndDate { get; set; }
        public string? OriginalEndTime { get; set; }

        public double? LocationX { get; set; }
        public string? OriginalLocationX { get; set; }

        public double? LocationY { get; set; }
        public string? OriginalLocationY { get; set; }

        public double? LocationZ { get; set; }
        public string? OriginalLocationZ { get; set; }

        public int? UnitId { get; set; }
        public string? OriginalUnit { get; set; }

        public bool HasBeenAutoValidated { get; set; }

        public DateTime? AnalysedOn { get; set; }
        public string? OriginalAnalysedOn { get; set; }

        public double? DetectionLimit { get; set; }
        public string? OriginalDetectionLimit { get; set; }

        public string? TestMethod { get; set; }

        public double? Uncertainty { get; set; }
        public string? OriginalUncertainty { get; set; }

        public string? DataQualifier { get; set; }
        public bool IsDuplicate { get; set; }
        public string? Hyperlink { get; set; }
        public bool HasChanged { get; set; }

        /// <summary>
        /// Each ResolutionStatus matches one of the field groups above; fields such as location,
        /// unit or end date have no status here.
        /// </summary>
        public ResolutionStatus VariableStatus { get; set; }
        public ResolutionStatus SamplePointStatus { get; set; }
        public ResolutionStatus SiteStatus { get; set; }
        public ResolutionStatus DataSourceStatus { get; set; }
        public ResolutionStatus SampleTypeStatus { get; set; }
        public ResolutionStatus SampleReferenceStatus { get; set; }
        public ResolutionStatus LabReferenceStatus { get; set; }
        public ResolutionStatus DateStatus { get; set; }
        public ResolutionStatus ValueStatus { get; set; }

        /// <summary>
        /// Alias permissions exist only for site, sample point, variable, data source and sample
        /// type, not for the references.
        /// </summary>
        public bool CanCreateAliasForSite { get; set; }
        public bool CanCreateAliasForSamplePoint { get; set; }
        public bool CanCreateAliasForVariable { get; set; }
        public bool CanCreateAliasForDataSource { get; set; }
        public bool CanCreateAliasForSampleType { get; set; }

        /// <summary>
        /// Get-only and created empty; the capacity of 5 only pre-sizes the list and is not a
        /// limit.
        /// </summary>
        public ICollection<KeyValuePair<int, string>> UserDefinedValues { get; } = new List<KeyValuePair<int, string>>(5);
    }
}
