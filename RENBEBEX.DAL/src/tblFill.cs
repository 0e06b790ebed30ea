/*
 * Maps a fill record in tblFill: an optional sample point, a depth interval, fill code, free-text
 * description, survey date, surveyor and five user-defined fields.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblFill")]
    public partial class tblFill
    {
        [Key]
        public int lFillID { get; set; }
        public Nullable<int> lSamplePointID { get; set; }
        /// <summary>
        /// dDepthFrom and dDepthTo are independent nullable doubles, so either one can be null.
        /// </summary>
        public Nullable<double> dDepthFrom { get; set; }
        public Nullable<double> dDepthTo { get; set; }
        [StringLength(10)]
        public string sFillCode { get; set; }
        /// <summary>
        /// There is no StringLength here, so validation sets no length cap on the description.
        /// </summary>
        public string sDescription { get; set; }
        public Nullable<System.DateTime> dtSurvey { get; set; }
        [StringLength(100)]
        public string sSurveyor { get; set; }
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
    }
}
