/*
 * Entity Framework entity mapped to table tblDocumentHistory, one row per recorded state of a
 * document. Besides text, author and dates it holds five optional double values and optional
 * status, category and embedded-file ids. Its primary key is a composite of three columns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("tblDocumentHistory")]
    public class tblDocumentHistory
    {
        /// <summary>
        /// The key columns are ordered 0, 1, 2, and key lookups must pass values in that order,
        /// e.g. Find(historyId, documentId, deleted).
        /// </summary>
        [Key, Column(Order = 0)]
        public int lDocumentHistoryID { get; set; }

        /// <summary>
        /// DatabaseGeneratedOption.None means the database never fills lDocumentId, so the caller
        /// must set it before saving.
        /// </summary>
        [Key, Column(Order = 1), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lDocumentId { get; set; }
        [StringLength(200)]
        public string sDescription { get; set; }
        [StringLength(500)]
        public string sFileName { get; set; }
        public Nullable<double> dX_TL { get; set; }
        public Nullable<double> dY_TL { get; set; }
        public Nullable<double> dZ { get; set; }
        public Nullable<double> dX_BR { get; set; }
        public Nullable<double> dY_BR { get; set; }
        [StringLength(50)]
        public string sAuthor { get; set; }
        public Nullable<System.DateTime> dtDate { get; set; }
        /// <summary>
        /// bDeleted is an int inside the key. Two rows may share history and document ids if their
        /// bDeleted values differ.
        /// </summary>
        [Key, Column(Order = 2), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int bDeleted { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
        [StringLength(500)]
        public string sFileDisplay { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        public Nullable<int> CategoryID { get; set; }
        public Nullable<int> lEmbeddedFileID { get; set; }
    }
}
