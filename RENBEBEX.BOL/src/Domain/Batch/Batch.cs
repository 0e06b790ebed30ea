/*
 * Holds one import batch record as plain settable properties: counts of added, discarded and total
 * records, the date span of its records, check and delete markers, process counts, and the
 * auto-import and embedded file it is tied to by id. It has no logic, so nothing keeps the counts
 * or dates consistent with each other.
 */
using System;

namespace RENBEBEX.BOL.Domain.Batch
{
    public class Batch
    {
        public int Id { get; set; }
        public int AllFail { get; set; }
        public bool HasBeenChecked { get; set; }
        public int? HasBeenDeleted { get; set; }
        public DateTime? DateAdded { get; set; }
        public DateTime? DateChecked { get; set; }
        public DateTime? DateLastProcess { get; set; }
        public DateTime? DateRecordsEnd { get; set; }
        public DateTime? DateRecordsStart { get; set; }
        public DateTime? DateUpdate { get; set; }
        public int? AutoImportId { get; set; }
        public int? DiscardedRecords { get; set; }
        public int? EmbeddedFileId { get; set; }
        public int? ImportStatusId { get; set; }
        public int? ProcessCommitted { get; set; }
        public int? ProcessRejected { get; set; }
        public int? AddedRecords { get; set; }
        public int? UpdateUserId { get; set; }
        public string CheckedBy { get; set; }
        /// <summary>
        /// RecordsCount is a non-nullable int, unlike the other counts, so it reads 0 when never
        /// set rather than null.
        /// </summary>
        public int RecordsCount { get; set; }
        public string Name { get; set; }
        public string OriginalDecimalSymbol { get; set; }
        public string AutoImportName { get; set; }
        public string AutoImportBaseStyle { get; set; }
    }
}
