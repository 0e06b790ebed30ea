/*
 * Maps a row of tblDetCode: a code of up to 50 characters with optional variable and source IDs, a
 * description, status, update stamp and ten user-defined fields. It links to one tblSource and
 * holds collections of tblLabRef and tblLabRefHistory rows.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblDetCode")]
    public partial class tblDetCode
    {
        /// <summary>
        /// Both collections start as empty HashSets, so rows can be added to a new code without a
        /// null check. Assigning virtual properties here is what CA2214 flags.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public tblDetCode()
        {
            this.tblLabRefs = new System.Collections.Generic.HashSet<tblLabRef>();
            this.tblLabRefHistories = new System.Collections.Generic.HashSet<tblLabRefHistory>();
        }
    
        [Key]
        public int lDetCodeID { get; set; }
        [StringLength(50)]
        public string sDetCode { get; set; }
        public Nullable<int> lVariableID { get; set; }
        public Nullable<int> lSourceID { get; set; }
        /// <summary>
        /// A nullable bool, unlike the int flag on tblDashboard, so null, false and true are all
        /// possible.
        /// </summary>
        public Nullable<bool> bDeleted { get; set; }
        [StringLength(1000)]
        public string sDescription { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        public Nullable<int> lUpdateUserID { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        /// <summary>
        /// The first of ten user-defined text fields, each capped at 100 characters.
        /// </summary>
        [StringLength(100)]
        public string sUDF1 { get; set; }
        [StringLength(100)]
        public string sUDF2 { get; set; }
        [StringLength(100)]
        public string sUDF3 { get; set; }
        [StringLength(100)]
        public string sUDF4 { get; set; }
        [StringLength(100)]
        public string sUDF5 { get; set; }
        [StringLength(100)]
        public string sUDF6 { get; set; }
        [StringLength(100)]
        public string sUDF7 { get; set; }
        [StringLength(100)]
        public string sUDF8 { get; set; }
        [StringLength(100)]
        public string sUDF9 { get; set; }
        [StringLength(100)]
        public string sUDF10 { get; set; }
    
        /// <summary>
        /// Unlike the two collections, this navigation is not virtual, so no proxy can override its
        /// getter. It is filled only when a query includes it or code assigns it.
        /// </summary>
        public tblSource Source { get; set; }
        /// <summary>
        /// The setters stay public so a loader or caller can replace the whole collection, which is
        /// what CA2227 flags.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual System.Collections.Generic.ICollection<tblLabRef> tblLabRefs { get; set; }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual System.Collections.Generic.ICollection<tblLabRefHistory> tblLabRefHistories { get; set; }
    }
}
