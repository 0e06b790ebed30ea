/*
 * Maps the same row shape as uvw_Import_Measures_AllNames, keyed solely by lVariableID with no
 * generated value, and adds sVarName, a second name capped at 1000 characters.
 */
namespace RENBEBEX.DAL
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class uvw_Import_Measures_AllNames_Inner
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lVariableID { get; set; }

        [StringLength(1053)]
        public string sName { get; set; }

        public int? lUnitID { get; set; }

        [StringLength(50)]
        public string sUnit { get; set; }

        [StringLength(1000)]
        public string sVarName { get; set; }
    }
}
