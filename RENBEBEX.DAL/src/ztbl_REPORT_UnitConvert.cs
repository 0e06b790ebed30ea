/*
 * Maps rows pairing two unit texts with a density string and a nullable conversion factor, keyed
 * by EntryID.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    public partial class ztbl_REPORT_UnitConvert
    {
        [Key]
        public int EntryID { get; set; }

        [StringLength(50)]
        public string sUnitText1 { get; set; }

        [StringLength(50)]
        public string sUnitText2 { get; set; }

        [StringLength(10)]
        public string sDensity { get; set; }

        public double? dConvertFactor { get; set; }
    }
}
