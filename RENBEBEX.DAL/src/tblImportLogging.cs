/*
 * Maps one tblImportLogging row, a style and setting pair with a nullable int bEnabled, so null, 0
 * and other values are distinct states.
 */
namespace RENBEBEX.DAL
{
    using System.ComponentModel.DataAnnotations.Schema;
    using System.ComponentModel.DataAnnotations;

    [Table("tblImportLogging")]
    public class tblImportLogging
    {
        [Key]
        public int lImportLoggingID { get; set; }


        [StringLength(50)]
        public string sImportStyle { get; set; }


        [StringLength(50)]
        public string sImportSetting { get; set; }


        public int? bEnabled { get; set; }
    }
}
