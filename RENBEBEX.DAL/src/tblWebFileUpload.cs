/*
 * Stores one uploaded file as a row, holding its name, path and full bytes, a processed flag and
 * the time it was added.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    [Table("tblWebFileUpload")]
    public class tblWebFileUpload
    {
        [Key]
        public int lWebFileUploadId { get; set; }
        [Required]
        public string FileName { get; set; }
        [Required]
        public string FilePath { get; set; }
        /// <summary>
        /// The whole file is held in this array, so an entity's size grows with the size of the
        /// uploaded file.
        /// </summary>
        [Required]
        public byte[] FileContent { get; set; }
        public bool Processed { get; set; }
        public System.DateTime dtAdded { get; set; }
    }
}
