/*
 * Maps one row of tblSite, holding naming, location, contact, address, status and UDF columns plus
 * collections of rows that reference the site. The constructor fills six of the seven collections
 * with empty sets, so children can be added to a new, unsaved site at once. When a site is loaded,
 * those sets are filled or proxied instead. tblSiteHistory repeats most of these scalar columns
 * under its own key, but stores bDeleted as an int.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblSite")]
    public class tblSite
    {
        /// <summary>
        /// The constructor assigns virtual properties. The analyzer flags this because an override
        /// in a derived proxy would run before that proxy's own constructor, and the attribute
        /// silences the warning. Each HashSet starts empty, so Add works on a new site without a
        /// null check.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public tblSite()
        {
            this.tblBatch_DataTable_ResolvedSites = new HashSet<tblBatch_DataTable_ResolvedSites>();
            tblDataTypes = new HashSet<tblDataType>();
            tblSamplePoints = new HashSet<tblSamplePoint>();
            tblSelectedSites = new HashSet<tblSelectedSite>();
            tblUserGroupAccesses = new HashSet<tblUserGroupAccess>();
            tblUserSiteAccesses = new HashSet<tblUserSiteAccess>();
        }
    
        [Key]
        public int lSiteID { get; set; }
        [StringLength(50)]
        public string sLongName { get; set; }
        [StringLength(20)]
        public string sShortName { get; set; }
        public Nullable<double> dLocX { get; set; }
        public Nullable<double> dLocY { get; set; }
        public Nullable<double> dLocZ { get; set; }
        [StringLength(50)]
        public string sClient { get; set; }
        /// <summary>
        /// lContactID is a non-nullable int, so an unassigned value is saved as 0. The
        /// lPrimaryContactID and lTertiaryContactID columns below are nullable and are saved as
        /// NULL instead.
        /// </summary>
        public int lContactID { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public int lUpdateUserID { get; set; }
        [StringLength(1000)]
        public string sComment { get; set; }
        /// <summary>
        /// Computed tells the mapping that the database produces this value. It is left out of
        /// inserts and updates and read back after saving, so setting bDeleted in code does not
        /// change the stored row.
        /// </summary>
        [DatabaseGenerated(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Computed)]
        public bool bDeleted { get; set; }
        [StringLength(100)]
        public string sAddress { get; set; }
        [StringLength(50)]
        public string sTown { get; set; }
        [StringLength(50)]
        public string sCounty { get; set; }
        [StringLength(50)]
        public string sCountry { get; set; }
        [StringLength(20)]
        public string sPostcode { get; set; }
        [StringLength(500)]
        public string sEmail { get; set; }
        [StringLength(50)]
        public string sPhone { get; set; }
        [StringLength(50)]
        public string sMobile { get; set; }
        [StringLength(100)]
        public string sPermitNumber { get; set; }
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
        public Nullable<int> lPrimaryContactID { get; set; }
        public Nullable<int> lTertiaryContactID { get; set; }
        public Nullable<byte> lStatusID { get; set; }
        public Nullable<int> lSpecialSiteCodeID { get; set; }
        /// <summary>
        /// MonitoringSchedules is neither virtual nor set by the constructor. It is not lazily
        /// loaded, and it is null on a new site until something assigns it.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public ICollection<tblMonitoringSchedule> MonitoringSchedules { get; set; }
        /// <summary>
        /// The virtual collections below can be lazily loaded through proxies. Their setters are
        /// public, which the analyzer flags, so a caller can replace a whole collection, including
        /// with null.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<tblBatch_DataTable_ResolvedSites> tblBatch_DataTable_ResolvedSites { get; set; }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<tblDataType> tblDataTypes { get; set; }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<tblSamplePoint> tblSamplePoints { get; set; }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<tblSelectedSite> tblSelectedSites { get; set; }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<tblUserGroupAccess> tblUserGroupAccesses { get; set; }
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2227:CollectionPropertiesShouldBeReadOnly")]
        public virtual ICollection<tblUserSiteAccess> tblUserSiteAccesses { get; set; }
    }
}
