/*
 * An import batch: the file it came from, counts of records and discards, check and process
 * status, and the data rows that carry its lBatchID. The constructor seeds an empty tblDatas set
 * so rows can be added to a new batch before it is saved.
 */
using System.Collections.Generic;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    [Table("tblBatch")]
    public class tblBatch
    {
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

        public int? bAllFail { get; set; }

        public DateTime? dtUpdate { get; set; }

        public int? lUpdateUserID { get; set; }

        /// <summary>
        /// A non-nullable int and not computed, so it is written on every save and is 0 unless code
        /// sets it.
        /// </summary>
        public int bDeleted { get; set; }

        public int? lAutoImportID { get; set; }

        public int? lProcessCommitted { get; set; }

        public int? lProcessRejected { get; set; }

        public DateTime? dtLastProcess { get; set; }

        public int? lEmbeddedFileID { get; set; }

        public int? lFormID { get; set; }

        public int? lFormSubmissionID { get; set; }

        public virtual ICollection<tblData> tblDatas { get; set; }
    }
}
