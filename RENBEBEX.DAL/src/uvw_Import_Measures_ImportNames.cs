/*
 * Maps the same shape as uvw_Import_Measures_AllNames: a single lVariableID key the database does
 * not generate, a 1053-character name and optional unit columns.
 */
namespace RENBEBEX.DAL
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class uvw_Import_Measures_ImportNames
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int lVariableID { get; set; }

        [StringLength(1053)]
        public string sName { get; set; }

        public int? lUnitID { get; set; }

        [StringLength(50)]
        public string sUnit { get; set; }
    }
}
