/*
 * An alternative name for an object identified by type and ID, optionally tied to the auto import
 * whose tblAlias collection holds it. Without a Table attribute, the table name comes from
 * conventions or configuration.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    public class tblAlias
    {
        [Key]
        public int lAliasID { get; set; }
        public int lObjectTypeID { get; set; }
        public int lObjectID { get; set; }
        [Required]
        [StringLength(200)]
        public string sAlias { get; set; }
        public bool bDeleted { get; set; }
        public int? lUpdateUserID { get; set; }

        public DateTime? dtUpdate { get; set; }

        public int? lAutoImportID { get; set; }

        public virtual tblAutoImport tblAutoImport { get; set; }
    }
}
