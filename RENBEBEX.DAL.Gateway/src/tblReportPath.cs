using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Gateway
{
    /// <summary>
    /// Stores the current folder and file being used as the location of a report
    /// </summary>
    [Table("tblReportPath")]
    public class tblReportPath
    {
        /// <summary>
        /// Taken as the key by name. The update procedure for report paths returns this value as
        /// lReportPathId.
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// The path of the report file
        /// </summary>
        public string ReportPathName { get; set; }
        /// <summary>
        /// Which folder is currently being used as the location of the report (primarily to support the same reports being operating in the different folders as a test prior to rollout)
        /// </summary>
        [StringLength(50)]
        public string WhichFolderToUse { get; set; }
    }
}
