/*
 * Maps tblDocument, a described file record with an author, a date, optional coordinates and a
 * picture, and a link to a stored embedded file.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.Documents
{
    [Table("tblDocument")]
    public class tblDocument
    {
        [Key]
        public int lDocumentId { get; set; }

        [StringLength(200)]
        public string sDescription { get; set; }

        [StringLength(500)]
        public string sFileName { get; set; }

        public double? dX_TL { get; set; }

        public double? dY_TL { get; set; }

        public double? dZ { get; set; }

        public double? dX_BR { get; set; }

        public double? dY_BR { get; set; }

        [StringLength(50)]
        public string sAuthor { get; set; }

        public DateTime? dtDate { get; set; }

        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public bool bDeleted { get; set; }

        public DateTime? dtUpdate { get; set; }

        public int? lUpdateUserID { get; set; }

        /// <summary>
        /// Stored in an image column, the older SQL Server binary type, and read whole into this
        /// array.
        /// </summary>
        [Column(TypeName = "image")]
        public byte[] iPicture { get; set; }

        [StringLength(500)]
        public string sFileDisplay { get; set; }

        public int? CategoryId { get; set; }

        public byte? lStatusID { get; set; }

        public int? lEmbeddedFileID { get; set; }

        /// <summary>
        /// The property is IsEmbeddedFile in code but bIsEmbeddedFile in the table, so raw SQL must
        /// use the column name.
        /// </summary>
        [Column("bIsEmbeddedFile")]
        public bool IsEmbeddedFile { get; set; }
    }
}
