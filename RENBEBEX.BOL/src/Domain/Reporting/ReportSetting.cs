using RENBEBEX.BOL.Domain.Enums.Reporting;

namespace RENBEBEX.BOL.Domain.Reporting
{
    /// <summary>
    /// What is needed to produce a report: the database, the report file, an access token and the
    /// export type. The strings default to empty, not null.
    /// </summary>
    public class ReportSetting
    {
        /// <summary>
        /// 1 Gets or sets the database Id
        /// </summary>
        public int DatabaseId { get; set; }

        /// <summary>
        /// 2 Gets/Set the report file
        /// </summary>
        public string ReportFile { get => field; set => field = value; } = string.Empty;

        /// <summary>
        /// 3 Gets or sets the token
        /// </summary>
        public string Token { get => field; set => field = value; } = string.Empty;

        /// <summary>
        /// 4 Gets or sets the Export Type
        /// </summary>
        public ExportType ExportType { get; set; }
    }
}
