/*
 * Entity for one calculation group row, mapped to tblCalcGroup, with its own key, names, audit
 * fields and a collection of tblGroup entities linked to it. The constructor fills that
 * collection, so a new instance can take members before it is saved.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblCalcGroup")]
    public partial class tblCalcGroup
    {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public tblCalcGroup()
        {
            // Starting with an empty HashSet means code can add to tblGroups on a new group
            // without a null check.
            this.tblGroups = new HashSet<tblGroup>();
        }
    
        [Key]
        public int lCalcGroupID { get; set; }
        [Required]
        [StringLength(50)]
        public string sLongName { get; set; }
        [Required]
        [StringLength(20)]
        public string sShortName { get; set; }
        public int lUpdateUserID { get; set; }
        public System.DateTime dtUpdate { get; set; }
        [StringLength(1000)]
        public string sComment { get; set; }
        public int lResultLocationSPTID { get; set; }
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public bool bDeleted { get; set; }
        public bool bPreset { get; set; }
        public Nullable<byte> lStatusID { get; set; }
    
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<tblGroup> tblGroups { get; set; }
    }
}
