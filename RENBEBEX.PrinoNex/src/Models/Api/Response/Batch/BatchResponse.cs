/*
 * Shapes one import batch for an API response and adds the base fields from
 * StandardEntityResponse. It holds the batch's source, data format, check state, dates and record
 * counts. ImportStatus uses the domain ImportStatus enum; the other values are plain numbers,
 * strings and dates.
 */
using RENBEBEX.BOL.Domain.Enums.Importing;
using RENBEBEX.PrinoNex.Models.Api.Response.Application;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Batch
{
    public class BatchResponse : StandardEntityResponse
    {
        public int AllFail { get; set; }
        public int? AutoImportId { get; set; }
        public string? AutoImportName { get; set; }
        public string? CheckedBy { get; set; }
        public string? DataFormat { get; set; }
        public DateTime? DateAdded { get; set; }
        public DateTime? DateChecked { get; set; }
        public DateTime? DateLastProcess { get; set; }
        public DateTime? DateRecordsEnd { get; set; }
        public DateTime? DateRecordsStart { get; set; }
        public int? EmbeddedFileId { get; set; }
        /// <summary>
        /// HasBeenChecked is a bool but HasBeenDeleted is a nullable int, so clients read the two
        /// flags in different ways.
        /// </summary>
        public bool HasBeenChecked { get; set; }
        public int? HasBeenDeleted { get; set; }
        public int Id { get; set; }
        public ImportStatus? ImportStatus { get; set; }
        public string? InputSource { get; set; }
        public string? Name { get; set; }
        /// <summary>
        /// The discarded, imported and placed-in-processor counts may be null. The
        /// moved-to-new-batch and to-be-resolved counts are plain ints and read 0 when unset.
        /// </summary>
        public int? NumberOfRecordsDiscarded { get; set; }
        public int? NumberOfRecordsImported { get; set; }
        public int NumberOfRecordsMovedToNewBatch { get; set; }
        public int NumberOfRecordsToBeResolved { get; set; }
        public int? NumberOfRecordsPlacedInImportProcessor { get; set; }
        public int? OriginalDataFileId { get; set; }
        public int ParentCategoryId { get; set; }
    }
}
