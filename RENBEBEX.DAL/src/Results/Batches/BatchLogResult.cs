/*
 * Holds one batch log row as plain settable properties.
 */
using RENBEBEX.DAL.Entities;
using System;

namespace RENBEBEX.DAL.Results.Batches
{
    public class BatchLogResult
    {
        public int lBatchID { get; set; }
        public string sFileName { get; set; }
        public DateTime? dtAdded { get; set; }
        public int? lImportStatusID { get; set; }
        /// <summary>
        /// lImportStatusID and detailedImportStatusId are separate nullable ints, and nothing here
        /// keeps them consistent.
        /// </summary>
        public int? detailedImportStatusId { get; set; }
        public string sImportStatus { get; set; }
        /// <summary>
        /// bBatchLog, bFileLinked and bDataTablePresent are ints, not bools, so they can hold any
        /// integer rather than only 0 and 1.
        /// </summary>
        public int bBatchLog { get; set; }
        public string sImportOrigin { get; set; }
        public int lEmbeddedFileID { get; set; }
        public int lDocumentId { get; set; }
        public int bFileLinked { get; set; }
        public int bDataTablePresent { get; set; }
        public int lWebFileUploadId { get; set; }
    }
}
