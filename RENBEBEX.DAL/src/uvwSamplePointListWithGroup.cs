/*
 * Maps the uvwSamplePointListWithGroup view: one sample point with its long and short names, main
 * and secondary coordinates, fifteen user-defined text fields, projection, datum and status, plus
 * the names of its site, updating user, type, contact and group. Eight properties marked Key form
 * the row identity together, ordered by their Column Order values; all other columns are plain
 * data. The integer key parts are marked as not generated by the database.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    
    [Table("uvwSamplePointListWithGroup")]
    public class uvwSamplePointListWithGroup
    {
        [Key]
        [Column(Order=0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSamplePointID { get; set; }
        [StringLength(50)]
        public string sLongName { get; set; }
        [StringLength(20)]
        public string sShortName { get; set; }
        [Key]
        [Column(Order=1)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSiteID { get; set; }
        [Key]
        [Column(Order=2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lUpdateUserID { get; set; }
        /// <summary>
        /// The identity uses all eight key parts, so two rows with the same lSamplePointID but
        /// different dtUpdate values, for example, count as two distinct entities.
        /// </summary>
        [Key]
        [Column(Order=3)]
        public System.DateTime dtUpdate { get; set; }
        [Key]
        [Column(Order=4)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lOrder { get; set; }
        /// <summary>
        /// The main and secondary locations each give X, Y and Z as nullable doubles, so any single
        /// axis may be missing on its own.
        /// </summary>
        public Nullable<double> dMainLocX { get; set; }
        public Nullable<double> dMainLocY { get; set; }
        public Nullable<double> dMainLocZ { get; set; }
        public Nullable<double> dSecLocX { get; set; }
        public Nullable<double> dSecLocY { get; set; }
        public Nullable<double> dSecLocZ { get; set; }
        [Key]
        [Column(Order=5)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lSamplePointTypeID { get; set; }
        [StringLength(1000)]
        public string sComment { get; set; }
        /// <summary>
        /// This is an int, not a bool, and it is part of the key, so rows that differ only in this
        /// value are separate entities.
        /// </summary>
        [Key]
        [Column(Order=6)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int bDeleted { get; set; }
        public Nullable<int> lResultSPTID { get; set; }
        /// <summary>
        /// A non-null bool key part, holding only true or false, unlike nullable flags such as
        /// bKey.
        /// </summary>
        [Key]
        [Column(Order=8)]
        public bool bPreset { get; set; }
        public Nullable<int> lContactID { get; set; }
        /// <summary>
        /// Free text fields of up to 100 characters each; sUDF6 to sUDF15 follow after the
        /// projection and datum columns.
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
        [StringLength(50)]
        public string sProjection { get; set; }
        [StringLength(50)]
        public string sDatum { get; set; }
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
        [StringLength(100)]
        public string sUDF11 { get; set; }
        [StringLength(100)]
        public string sUDF12 { get; set; }
        [StringLength(100)]
        public string sUDF13 { get; set; }
        [StringLength(100)]
        public string sUDF14 { get; set; }
        [StringLength(100)]
        public string sUDF15 { get; set; }
        public Nullable<bool> bKey { get; set; }
        /// <summary>
        /// Uses the same byte type as the key of tlkpStatu, so the value fits in 0 to 255 or is
        /// absent.
        /// </summary>
        public Nullable<byte> lStatusID { get; set; }
        /// <summary>
        /// Display names sit beside the IDs; the site and the group each come as a long name of up
        /// to 50 characters and a short name of up to 20, while user and contact names allow 250.
        /// </summary>
        [StringLength(50)]
        public string sSiteLongName { get; set; }
        [StringLength(20)]
        public string sSiteShortName { get; set; }
        [StringLength(250)]
        public string sUserName { get; set; }
        [StringLength(50)]
        public string sSamplePointType { get; set; }
        [StringLength(250)]
        public string sContact { get; set; }
        [StringLength(50)]
        public string sGroupLongName { get; set; }
        [StringLength(20)]
        public string sGroupShortName { get; set; }
    }
}
