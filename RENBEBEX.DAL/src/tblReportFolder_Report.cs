/*
 * Links one report name, up to 1000 characters, to a folder through the plain integer
 * lReportFolderID.
 */
namespace RENBEBEX.DAL
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    /// <summary>
    /// There is no [Table] attribute, so the table name comes from the context's convention or
    /// configuration.
    /// </summary>
    public class tblReportFolder_Report
    {
        [Key]
        public int lReportFolder_ReportID { get; set; }

        public int lReportFolderID { get; set; }
        [StringLength(1000)]
        public string sReportName { get; set; }
    }
}
