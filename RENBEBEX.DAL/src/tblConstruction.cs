/*
 * Entity for one construction record of a sample point, mapped to tblConstruction. It holds a
 * depth range, thickness, diameter, method, material, opening, date and builder, plus ten spare
 * text fields.
 */
namespace RENBEBEX.DAL
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Table("tblConstruction")]
    public partial class tblConstruction
    {
        [Key]
        public int lConstructionID { get; set; }
        public Nullable<int> lSamplePointID { get; set; }
        /// <summary>
        /// Depth from, depth to and thickness are stored independently as nullable doubles, so any
        /// consistency among them is up to the caller.
        /// </summary>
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
        /// Unlike the other text fields, the comment has no length attribute, so validation sets no
        /// limit on it.
        /// </summary>
        public string sComment { get; set; }
        /// <summary>
        /// These are ten spare text fields of up to 100 characters each, with no fixed meaning in
        /// this class.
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
