/*
 * Maps report list entries, each a key and a required report name of at most 128 characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL
{
    [Table("ytblReportList")]
    public partial class ytblReportList
    {
        [Key]
        public int ReportListKey { get; set; }

        [Required]
        [StringLength(128)]
        public string ReportName { get; set; }
    }
}
