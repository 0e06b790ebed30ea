/*
 * Maps tblBatchHistory rows, each with its own key and a plain batch ID. A row records the file,
 * record and discard counts, check status, the record time range, process counts and update
 * details. Almost every column is nullable. bAllFail and bDeleted are nullable ints here rather
 * than bools.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblBatchHistory")]
    public class tblBatchHistory
    {
        /// <summary>
        /// By convention this lone int key is generated on insert, so a batch can have several
        /// history rows.
        /// </summary>
        [Key]
        public int lBatchHistoryID { get; set; }

        /// <summary>
        /// A non-nullable int that is not a key, so unset values save as 0 and repeats are allowed.
        /// </summary>
        public int lBatchID { get; set; }

        [StringLength(500)]
        public string sFileName { get; set; }
        
        public Nullable<System.DateTime> dtAdded { get; set; }
        
        public Nullable<int> lRecords { get; set; }
        
        public Nullable<int> lDiscarded { get; set; }
        
        public Nullable<bool> bChecked { get; set; }
        
        public Nullable<System.DateTime> dtChecked { get; set; }

        [StringLength(50)]
        public string sCheckedBy { get; set; }
        
        /// <summary>
        /// The start and end times of the records are separate nullable values. The mapping does
        /// not check that one precedes the other.
        /// </summary>
        public Nullable<System.DateTime> dtRecordsStart { get; set; }
        
        public Nullable<System.DateTime> dtRecordsEnd { get; set; }
        
        public Nullable<int> lImportStatusID { get; set; }
        
        public Nullable<int> bAllFail { get; set; }
        
        public Nullable<System.DateTime> dtUpdate { get; set; }
        
        public Nullable<int> lUpdateUserID { get; set; }
        
        /// <summary>
        /// A nullable int, so null, 0 and other integers are all distinct stored states.
        /// </summary>
        public Nullable<int> bDeleted { get; set; }
        
        public Nullable<int> lAutoImportID { get; set; }
        
        public Nullable<int> lProcessCommitted { get; set; }
        
        public Nullable<int> lProcessRejected { get; set; }
        
        public Nullable<System.DateTime> dtLastProcess { get; set; }

        /// <summary>
        /// Holds at most five characters.
        /// </summary>
        [StringLength(5)]
        public string sOriginalDecimalSymbol { get; set; }
        
        public Nullable<int> lEmbeddedFileID { get; set; }
    }
}
