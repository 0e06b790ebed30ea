/*
 * Maps a dashboard row stored in tblDashboard_deprecated, which owns a set of tblDashboardWidget
 * rows and links to tblUser twice.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblDashboard_deprecated")]
    public partial class tblDashboard
    {
        /// <summary>
        /// The constructor assigns a virtual property, which is an overridable call and is what
        /// CA2214 flags. Starting with an empty HashSet lets widgets be added to a new dashboard
        /// without a null check.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public tblDashboard()
        {
            this.tblDashboardWidgets = new System.Collections.Generic.HashSet<tblDashboardWidget>();
        }
    
        [Key]
        public int lDashboardID { get; set; }
        public string sName { get; set; }
        public string sDescription { get; set; }
        public Nullable<int> lOwnerUserID { get; set; }
        public System.DateTime dtUpdate { get; set; }
        public int lUpdateUserID { get; set; }
        /// <summary>
        /// This is an int, not a bool, so code must compare it with numbers rather than true or
        /// false.
        /// </summary>
        public int bDeleted { get; set; }
        public bool bDefault { get; set; }
    
        /// <summary>
        /// These are two navigations to tblUser. No attribute in this class says which of
        /// lOwnerUserID and lUpdateUserID each one follows.
        /// </summary>
        public virtual tblUser tblUser { get; set; }
        public virtual tblUser tblUser1 { get; set; }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual System.Collections.Generic.ICollection<tblDashboardWidget> tblDashboardWidgets { get; set; }
    }
}
