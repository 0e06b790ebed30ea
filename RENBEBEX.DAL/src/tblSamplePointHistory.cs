/*
 * Entity for tblSamplePointHistory keyed by lSamplePointHistoryID. Each row records a sample
 * point's long and short names, site, type, order, comment and flags. It also holds two optional
 * X/Y/Z locations with projection and datum strings, a contact, a status, and fifteen sUDF strings
 * of up to 100 characters.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("tblSamplePointHistory")]
    public class tblSamplePointHistory
    {
        [Key]
        public int lSamplePointHistoryID { get; set; }
        /// <summary>
        /// These IDs, the order and dtUpdate are non-nullable, unlike in tblSampleHistory. A value
        /// left unset saves as 0, or as DateTime.MinValue for dtUpdate.
        /// </summary>
        public int lSamplePointID { get; set; }

        [StringLength(50)]
        public string sLongName { get; set; }

        [StringLength(20)]
        public string sShortName { get; set; }

        public int lSiteID { get; set; }

        public int lUpdateUserID { get; set; }

        public DateTime dtUpdate { get; set; }

        public int lOrder { get; set; }

        /// <summary>
        /// Each of the six coordinates is nullable on its own, so a point may store X and Y with Z
        /// null.
        /// </summary>
        public double? dMainLocX { get; set; }
        public double? dMainLocY { get; set; }
        public double? dMainLocZ { get; set; }
        public double? dSecLocX { get; set; }
        public double? dSecLocY { get; set; }
        public double? dSecLocZ { get; set; }

        public int lSamplePointTypeID { get; set; }

        [StringLength(1000)]
        public string sComment { get; set; }

        /// <summary>
        /// bDeleted is an int here, not a bool as in tblSample, so code must compare it with a
        /// number. bPreset below is a non-nullable bool.
        /// </summary>
        public int bDeleted { get; set; }
        public int? lResultSPTID { get; set; }
        public bool bPreset { get; set; }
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
        public int? lContactID { get; set; }
        /// <summary>
        /// sUDF6 to sUDF15 continue sUDF1 to sUDF5 with the same 100-character limit.
        /// </summary>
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
        public bool? bKey { get; set; }
        /// <summary>
        /// A nullable byte, so lStatusID ranges from 0 to 255.
        /// </summary>
        public byte? lStatusID { get; set; }
    }
}
