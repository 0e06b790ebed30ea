/*
 * Maps tblAliasHistory rows, each with its own key. Each row holds an alias ID, object type,
 * object ID and alias text, plus virtual navigation properties to the alias and auto-import
 * entities.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblAliasHistory")]
    public class tblAliasHistory
    {
        [Key]
        public int lAliasHistoryID { get; set; }
        
        public int lAliasID { get; set; }
        
        public int lObjectTypeID { get; set; }
        
        public int lObjectID { get; set; }
        
        /// <summary>
        /// Required makes the column non-nullable, and validation rejects null or empty text.
        /// StringLength rejects text over 200 characters when saving.
        /// </summary>
        [Required]
        [StringLength(200)]
        public string sAlias { get; set; }
        
        public bool bDeleted { get; set; }
        
        public Nullable<int> lUpdateUserID { get; set; }
        
        public Nullable<System.DateTime> dtUpdate { get; set; }
        
        public Nullable<int> lAutoImportID { get; set; }
    
        /// <summary>
        /// Virtual navigation properties let Entity Framework load the related entity lazily
        /// through a proxy when that is enabled.
        /// </summary>
        public virtual tblAlias tblAlias { get; set; }
        public virtual tblAutoImport tblAutoImport { get; set; }
    }
}
