/*
 * Entity for history rows of construction records, mapped to tblConstructionHistory. It has the
 * same fields as the construction entity plus its own key, so one construction ID can appear in
 * many rows.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblConstructionHistory")]
    public partial class tblConstructionHistory
    {
        [Key]
        public int lConstructionHistoryID { get; set; }
        /// <summary>
        /// This is nullable here, though the construction entity's key is not, so a history row may
        /// carry no construction ID.
        /// </summary>
        public Nullable<int> lConstructionID { get; set; }
        public Nullable<int> lSamplePointID { get; set; }
        public Nullable<double> dDepthFrom { get; set; }
        public Nullable<double> dDepthTo { get; set; }
        public Nullable<double> dThickness { get; set; }
        public Nullable<double> dDiameter { get; set; }
        [StringLength(100)]
        public string sDrillingMethod { get; set; }
        [StringLength(100)]
        public string sMaterial { get; set; }
        [StringLength(100)]
        public string sOpening { get; set; }
        public Nullable<System.DateTime> dtConstruction { get; set; }
        [StringLength(100)]
        public string sConstructedBy { get; set; }
        /// <summary>
        /// The comment has no length attribute, matching the construction entity, so validation
        /// sets no limit on it.
        /// </summary>
        public string sComment { get; set; }
        /// <summary>
        /// These ten spare fields keep the construction entity's 100-character limits, so copied
        /// values fit.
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
    }
}
