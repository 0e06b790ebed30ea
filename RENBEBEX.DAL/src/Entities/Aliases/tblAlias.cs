/*
 * Entity row giving another name to the object identified by the lObjectTypeID and lObjectID pair,
 * optionally tied to a tblAutoImport row, which lists its aliases in tblAlias.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using RENBEBEX.DAL.Entities.Importers;


namespace RENBEBEX.DAL.Entities.Aliases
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

        /// <summary>
        /// Null leaves the alias unlinked to any import, and the tblAutoImport navigation then
        /// stays empty.
        /// </summary>
        public int? lAutoImportID { get; set; }

        public virtual tblAutoImport tblAutoImport { get; set; }
    }
}
