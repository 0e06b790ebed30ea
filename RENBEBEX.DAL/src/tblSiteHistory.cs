/*
 * Maps tblSiteHistory rows, which carry tblSite's scalar columns except lSpecialSiteCodeID under
 * their own key, lSiteHistoryID. lSiteID is kept as a plain int. There is no constructor and there
 * are no navigation collections, so an instance is just a flat set of values.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblSiteHistory")]
    public class tblSiteHistory
    {
        [Key]
        public int lSiteHistoryID { get; set; }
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
        public int lContactID { get; set; }
        public Nullable<System.DateTime> dtUpdate { get; set; }
        public int lUpdateUserID { get; set; }
        [StringLength(1000)]
        public string sComment { get; set; }
        /// <summary>
        /// Here bDeleted is an ordinary int, not a database-computed bool as on tblSite. Copying a
        /// site into this row needs an explicit conversion, for example (site.bDeleted ? 1 : 0),
        /// and the value is written on insert.
        /// </summary>
        public int bDeleted { get; set; }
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
        /// <summary>
        /// lStatusID is a nullable byte, so it holds 0 to 255 or null, the same type as on tblSite.
        /// </summary>
        public Nullable<byte> lStatusID { get; set; }
    }
}
