/*
 * Maps tblLithologyHistory rows, which carry the same columns as tblLithology plus their own key
 * and a nullable lLithologyID.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("tblLithologyHistory")]
    public partial class tblLithologyHistory
    {
        /// <summary>
        /// The key is separate from lLithologyID, so several history rows may share one lithology
        /// ID.
        /// </summary>
        [Key]
        public int lLithologyHistoryID { get; set; }

        /// <summary>
        /// Nullable and plain, with no navigation property or foreign-key attribute tying it to
        /// tblLithology in this mapping.
        /// </summary>
        public int? lLithologyID { get; set; }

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
