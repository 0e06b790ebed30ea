/*
 * Maps tblAuditWebImport, one row per recorded import, with the user ID, file name, record count,
 * time added and auto-import ID.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblAuditWebImport")]
    public class tblAuditWebImport
    {
        [Key]
        public int lEntryID { get; set; }
        
        public int lEnterpriseUserID { get; set; }
        
        /// <summary>
        /// Required and at most 100 characters, so a null, empty or longer file name fails
        /// validation on save.
        /// </summary>
        [Required]
        [StringLength(100)]
        public string sFileName { get; set; }
        
        public int lRecords { get; set; }
        
        public System.DateTime dtAdded { get; set; }
        
        /// <summary>
        /// A non-nullable int, so an unset value is saved as 0.
        /// </summary>
        public int lAutoImportID { get; set; }
    }
}
