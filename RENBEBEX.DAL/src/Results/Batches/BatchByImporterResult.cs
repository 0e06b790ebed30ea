/*
 * Holds one batch row as settable properties with no logic. The nullable members stay null when no
 * value is present instead of falling back to zero.
 */
using RENBEBEX.DAL.Entities;
using System;
using System.Data.SqlTypes;

namespace RENBEBEX.DAL.Results.Batches
{
    public class BatchByImporterResult
    {
        public long TotalRows { get; set; }
        public int lBatchID { get; set; }
        public string sFileName { get; set; }
        public DateTime? dtAdded { get; set; }
        public int lCount { get; set; }
        public int? lAutoImportID { get; set; }
        public int? lImportSummaryStatusID { get; set; }
    }
}
