/*
 * Maps one row of tblSourceGroup, keyed by lGroupID, with a collection of the
 * tblSelectedSourceGroup rows that refer to it. The constructor starts that collection as an empty
 * HashSet, so a new group can take selections before it is saved.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblSourceGroup")]
    public class tblSourceGroup
    {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public tblSourceGroup()
        {
            tblSelectedSourceGroups = new HashSet<tblSelectedSourceGroup>();
        }
    
        [Key]
        public int lGroupID { get; set; }
        [StringLength(50)]
        public string sLongName { get; set; }
        [StringLength(20)]
        public string sShortName { get; set; }
        public int lUpdateUserID { get; set; }
        /// <summary>
        /// dtUpdate is not nullable, so an unassigned value is DateTime.MinValue rather than NULL.
        /// </summary>
        public System.DateTime dtUpdate { get; set; }
        [StringLength(1000)]
        public string sComment { get; set; }
        /// <summary>
        /// Computed, so the database supplies bDeleted and the value held on the object is not sent
        /// on save.
        /// </summary>
        [DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Computed)]
        public bool bDeleted { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<tblSelectedSourceGroup> tblSelectedSourceGroups { get; set; }
    }
}
