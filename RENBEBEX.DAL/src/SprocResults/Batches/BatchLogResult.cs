/*
 * Holds one batch log row. The status and name members are nullable. The b-prefixed flags and the
 * file, document and upload ids are non-nullable ints, so a source null cannot be stored in them.
 */
using System;
namespace RENBEBEX.DAL.SprocResults.Batches
{
    public class BatchLogResult
    {
        public int lBatchID { get; set; }
        public string? sFileName { get; set; }
        public DateTime? dtAdded { get; set; }
        public int? lImportStatusID { get; set; }
        public int? detailedImportStatusId { get; set; }
        public string? sImportStatus { get; set; }
        public int bBatchLog { get; set; }
        public string sImportOrigin { get; set; }
        public int lEmbeddedFileID { get; set; }
        public int lDocumentId { get; set; }
        public int bFileLinked { get; set; }
        public int bDataTablePresent { get; set; }
        public int lWebFileUploadId { get; set; }
    }
}
