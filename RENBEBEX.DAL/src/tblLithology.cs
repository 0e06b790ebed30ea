/*
 * Maps tblLithology rows, each describing a depth interval at a sample point with a lithology code
 * of up to 10 characters, a description with no length limit, a survey date, a surveyor and five
 * user-defined text fields. Every column except the key is nullable, so the mapping enforces no
 * depth ordering and no link to a sample point.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("tblLithology")]
    public partial class tblLithology
    {
        [Key]
        public int lLithologyID { get; set; }

        public int? lSamplePointID { get; set; }

        public double? dDepthFrom { get; set; }

        public double? dDepthTo { get; set; }

        [StringLength(10)]
        public string sLithCode { get; set; }

        public string sDescription { get; set; }

        public DateTime? dtSurvey { get; set; }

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
