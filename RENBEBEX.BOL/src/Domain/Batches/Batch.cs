/*
 * Describes one import batch: its name, folder and source, the auto import it came from, import
 * status, ranges of record and sample dates, check and update details, linked documents, and
 * counts of records at each stage from original through imported, discarded, committed, rejected,
 * moved or still to resolve.
 */
using RENBEBEX.BOL.Domain.Enums.Importing;
using RENBEBEX.BOL.Domain.Documents;

namespace RENBEBEX.BOL.Domain.Batches;

public class Batch
{
    public int AllFail { get; set; }

    public int? AutoImportId { get; set; }

    public string? CheckedBy { get; set; }

    public string? DataFormat { get; set; }

    public DateTime? DateAdded { get; set; }

    public DateTime? DateChecked { get; set; }

    public DateTime? DateLastProcess { get; set; }

    public DateTime? DateRecordsEnd { get; set; }

    public DateTime? DateRecordsStart { get; set; }

    public DateTime? DateUpdate { get; set; }

    public int? EmbeddedFileId { get; set; }

    public bool HasBeenChecked { get; set; }

    /// <summary>
    /// Unlike HasBeenChecked, HasBeenDeleted is a nullable int, so it is compared against a value
    /// rather than used as a bool.
    /// </summary>
    public int? HasBeenDeleted { get; set; }

    public int Id { get; set; }

    public ImportStatus? ImportStatus { get; set; }

    public string? InputSource { get; set; }

    public string? Name { get; set; }

    public int? NumberOfRecordsDiscarded { get; set; }

    public int? NumberOfRecordsPlacedInImportProcessor { get; set; }

    public int? NumberOfRecordsImported { get; set; }

    public int? NumberOfRecordsManuallyCommitted { get; set; }

    public int? NumberOfRecordsManuallyRejected { get; set; }

    /// <summary>
    /// These three counts are non-nullable and default to zero, while most other record counts are
    /// nullable and stay null until set.
    /// </summary>
    public int NumberOfRecordsMovedToNewBatch { get; set; }

    public int NumberOfRecordsToBeResolved { get; set; }

    public int NumberOfRecordsOriginallyInBatch { get; set; }

    public int? OriginalDataFileId { get; set; }

    public int ParentCategoryId { get; set; }

    public int? UpdateUserId { get; set; }

    public string? UpdateUsername { get; set; }

    public string? Folder { get; set; }

    public int? OriginalRecords { get; set; }

    public DateTime? SampleDateStart { get; set; }

    public DateTime? SampleDateEnd { get; set; }

    public bool IsFileLinked { get; set; }

    public string? Initiators { get; set; }
    
    /// <summary>
    /// Documents is get-only and starts empty, so callers add to it rather than assign a new list.
    /// </summary>
    public ICollection<Document> Documents { get; } = [];

    public Batch() { }
}
