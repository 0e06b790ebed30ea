/*
 * Maps tblMapLayer rows describing a map layer: name, type, source file, visibility, draw order,
 * symbol settings, and parallel CAD area, line, text and point settings.
 */
namespace RENBEBEX.DAL
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("tblMapLayer")]
    public partial class tblMapLayer
    {
        /// <summary>
        /// First of three key columns; Column Order fixes the key as lMapLayerID, bSPTLayer,
        /// bIMGLayer, the order Find expects its values in.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        public int lMapLayerID { get; set; }

        [StringLength(50)]
        public string sName { get; set; }

        public byte? yLayerType { get; set; }

        [StringLength(255)]
        public string sFileName { get; set; }

        /// <summary>
        /// Each CAD element kind has a present flag, a visible flag and a name of up to 50
        /// characters.
        /// </summary>
        public bool? bCadArea { get; set; }

        public bool? bCadAreaVisible { get; set; }

        [StringLength(50)]
        public string sCadAreaName { get; set; }

        public bool? bCadLine { get; set; }

        public bool? bCadLineVisible { get; set; }

        [StringLength(50)]
        public string sCadLineName { get; set; }

        public bool? bCadText { get; set; }

        public bool? bCadTextVisible { get; set; }

        [StringLength(50)]
        public string sCadTextName { get; set; }

        public bool? bCadPoint { get; set; }

        public bool? bCadPointVisible { get; set; }

        [StringLength(50)]
        public string sCadPointName { get; set; }

        public bool? bVisible { get; set; }

        public int? lLayerOrder { get; set; }

        public bool? bDummy { get; set; }

        public int? lShapeType { get; set; }

        public int? lColor { get; set; }

        public short? iStyle { get; set; }

        public short? iSize { get; set; }

        public double? dRotation { get; set; }

        [StringLength(50)]
        public string sFont { get; set; }

        public short? iCharIdx { get; set; }

        public int? lSiteID { get; set; }

        /// <summary>
        /// Part of the composite key, so one lMapLayerID may appear in several rows that differ
        /// only in these two flags.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        public bool bSPTLayer { get; set; }

        [Key]
        [Column(Order = 2)]
        public bool bIMGLayer { get; set; }

        [StringLength(10)]
        public string lUserID { get; set; }
    }
}
