/*
 * Entity Framework entity for table tblReportFolder. Each row holds a required folder name of at
 * most 200 characters and an optional comment of up to 4000.
 */
namespace RENBEBEX.DAL
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    [Table("tblReportFolder")]
    public class tblReportFolder
    {
        [Key]
        public int lReportFolderID { get; set; }

        [Required]
        [StringLength(200)]
        public string sFolderName { get; set; }
        [StringLength(4000)]
        public string sComment { get; set; }
    }
}
