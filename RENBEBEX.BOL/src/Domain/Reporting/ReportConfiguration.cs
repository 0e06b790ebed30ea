using RENBEBEX.BOL.Domain.Enums.Reporting;

namespace RENBEBEX.BOL.Domain.Reporting
{
    /// <summary>
    /// FolderMode says how FilePath is laid out for reports.
    /// </summary>
    public class ReportConfiguration
    {
        /// <summary>
        /// 1. Gets or sets the id of the setting
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 2. Gets or sets the value 
        /// </summary>
        public string? FilePath { get; set; }

        /// <summary>
        /// The folder layout mode for reports.
        /// </summary>
        public ReportFolderMode FolderMode { get; set; }
    }
}
