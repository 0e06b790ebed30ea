/*
 * Carries preview results for an active import. AcceptDetailsResponse reports counts for accepting
 * the data. FilteredImportDataResponse is one filtered import row, and each of its text fields has
 * a matching ResolutionStatus.
 */
using RENBEBEX.BOL.Domain.Enums.Importing;

namespace RENBEBEX.PrinoNex.Models.Responses.Importing
{
    public class AcceptDetailsResponse
    {
        public bool AskUser { get; set; }
        public int ProcessorRows { get; set; }
        public int Duplicates { get; set; }
        public int Unresolved { get; set; }

        /// <summary>
        /// These counts are plain settable values; nothing in this type derives one from another or
        /// checks how they relate.
        /// </summary>
        public int OriginalRowCount { get; set; }
        public int RemainingRowCount { get; set; }
        public int DiscardedRowCount { get; set; }
        public int TransferredRowCount { get; set; }
    }

    public class FilteredImportDataResponse
    {
        public long Id { get; set; }

        public string? Variable { get; set; }
        public string? Site { get; set; }
        public string? SamplePoint { get; set; }
        public string? DataSource { get; set; }
        public DateTime? Date { get; set; }
        public string? Value { get; set; }
        public string? Comment { get; set; }
        public string? SampleType { get; set; }
        public string? SampleReference { get; set; }
        public string? LabReference { get; set; }

        /// <summary>
        /// There is one ResolutionStatus per field above, including date and value, so each field's
        /// state can be shown apart from the others.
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
    }
}
