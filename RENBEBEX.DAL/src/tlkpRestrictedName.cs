/*
 * Maps restricted names keyed by the name text itself, up to 50 characters, so each name can be
 * stored only once.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    
    [Table("tlkpRestrictedName")]
    public class tlkpRestrictedName
    {
        /// <summary>
        /// The database fills this number on insert, but it is not the key; sName is.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int lRestrictedNameID { get; set; }
        [Key]
        [StringLength(50)]
        public string sName { get; set; }
        [StringLength(50)]
        public string sKey { get; set; }
        public Nullable<bool> bDeleted { get; set; }
    }
}
