/*
 * Maps a row keyed solely by lVariableID, which the database does not generate, carrying a name
 * capped at 1053 characters plus optional unit columns.
 */
namespace RENBEBEX.DAL
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public partial class uvw_Import_Measures_AllNames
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
