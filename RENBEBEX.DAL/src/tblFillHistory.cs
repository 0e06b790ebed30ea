/*
 * Maps tblFillHistory: every column of tblFill plus its own key. lFillID is a nullable int with no
 * navigation to tblFill.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblFillHistory")]
    public partial class tblFillHistory
    {
        [Key]
        public int lFillHistoryID { get; set; }
        public Nullable<int> lFillID { get; set; }
        /// <summary>
        /// The sample point, depths, description, survey and user-defined fields match tblFill in
        /// type and length cap.
        /// </summary>
        public Nullable<int> lSamplePointID { get; set; }
        public Nullable<double> dDepthFrom { get; set; }
        public Nullable<double> dDepthTo { get; set; }
        [StringLength(10)]
        public string sFillCode { get; set; }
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
