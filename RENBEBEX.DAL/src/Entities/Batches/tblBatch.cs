/*
 * Maps one row of tblBatch, a record of a file load with record counts, check details and process
 * counts, to an Entity Framework entity. It also holds the tblData rows that belong to the batch
 * through tblDatas.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using RENBEBEX.DAL.Entities.Datums;

namespace RENBEBEX.DAL.Entities.Batches
{
    [Table("tblBatch")]
    public class tblBatch
    {
        /// <summary>
        /// Starts tblDatas as an empty HashSet so data rows can be added to a new batch before it
        /// is saved, without a null check.
        /// </summary>
        public tblBatch()
        {
            tblDatas = new HashSet<tblData>();
        }

        [Key]
        public int lBatchID { get; set; }

        [StringLength(500)]
        public string sFileName { get; set; }

        public DateTime? dtAdded { get; set; }

        public int? lRecords { get; set; }

        public int? lDiscarded { get; set; }

        public bool? bChecked { get; set; }

        public DateTime? dtChecked { get; set; }

        [StringLength(50)]
        public string sCheckedBy { get; set; }

        public DateTime? dtRecordsStart { get; set; }

        public DateTime? dtRecordsEnd { get; set; }

        public int? lImportStatusID { get; set; }

        public bool bAllFail { get; set; }

        public DateTime? dtUpdate { get; set; }

        public int? lUpdateUserID { get; set; }

        public bool bDeleted { get; set; }

        public int? lAutoImportID { get; set; }

        public int? lProcessCommitted { get; set; }

        public int? lProcessRejected { get; set; }

        public DateTime? dtLastProcess { get; set; }

        public int? lEmbeddedFileID { get; set; }

        public int? lFormID { get; set; }

        public int? lFormSubmissionID { get; set; }

        /// <summary>
        /// Virtual, so lazy-loading proxies can override it when they are in use. The other end of
        /// this link is tblData.tblBatch.
        /// </summary>
        public virtual ICollection<tblData> tblDatas { get; set; }
    }
}
