/*
 * Maps the tblDocument table: a document record with description, file name and display name,
 * optional X/Y/Z coordinate values, author and date, an optional stored picture, category and
 * status, and a link to an embedded file.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    [Table("tblDocument")]
    public partial class tblDocument
    {
        [Key]
        public int lDocumentId { get; set; }

        [StringLength(200)]
        public string? sDescription { get; set; }

        [StringLength(500)]
        public string? sFileName { get; set; }

        public double? dX_TL { get; set; }

        public double? dY_TL { get; set; }

        public double? dZ { get; set; }

        public double? dX_BR { get; set; }

        public double? dY_BR { get; set; }

        [StringLength(50)]
        public string? sAuthor { get; set; }

        public DateTime? dtDate { get; set; }

        /// <summary>
        /// Computed by the database, so a value set in code is not sent on insert or update; the
        /// stored value is read back after saving.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public bool bDeleted { get; set; }

        public DateTime? dtUpdate { get; set; }

        public int? lUpdateUserID { get; set; }

        [Column(TypeName = "image")]
        public byte[]? iPicture { get; set; }

        [StringLength(500)]
        public string? sFileDisplay { get; set; }

        public int? CategoryId { get; set; }

        public byte? lStatusID { get; set; }

        public int? lEmbeddedFileID { get; set; }

        /// <summary>
        /// The property drops the b prefix but stays mapped to column bIsEmbeddedFile, so renaming
        /// the property does not change the column.
        /// </summary>
        [Column("bIsEmbeddedFile")]
        public bool IsEmbeddedFile { get; set; }
    }
}
