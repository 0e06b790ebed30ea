/*
 * Entity Framework entity for a user record with an integer key and a required name, linked to the
 * tblBatch_Changes entities that reference it.
 */
namespace RENBEBEX.DAL
{
    using System.Collections.Generic;

    public class tblBatch_ChangeUsers
    {
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public tblBatch_ChangeUsers()
        {
            // Starting with an empty set lets a new instance take related changes without a null
            // check; assigning the virtual property here is why CA2214 is suppressed.
            this.tblBatch_Changes = new HashSet<tblBatch_Changes>();
        }

        [System.ComponentModel.DataAnnotations.Key]
        public int lByWhomID { get; set; }

        [System.ComponentModel.DataAnnotations.Required()]
        public string sName { get; set; }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<tblBatch_Changes> tblBatch_Changes { get; set; }
    }
}
