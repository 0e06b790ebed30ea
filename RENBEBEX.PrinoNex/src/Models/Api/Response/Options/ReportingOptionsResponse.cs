namespace RENBEBEX.PrinoNex.Models.Api.Response.Options
{
    /// <summary>
    /// The reporting options response.
    /// </summary>
    public class ReportingOptionsResponse
    {
        /// <summary>
        /// Gets or sets a value indicating whether [use single folder for all databases].
        /// </summary>
        public bool UseSingleFolderForAllDatabases { get; set; }

        /// <summary>
        /// Gets or sets the per database reporting folder.
        /// </summary>
        public string PerDatabaseReportingFolder { get; set; }

        /// <summary>
        /// Gets or sets the single reporting folder.
        /// </summary>
        public string SingleReportingFolder { get; set; }

        /// <summary>
        /// Gets or sets the server reports folder.
        /// </summary>
        public string ServerReportsFolder { get; set; }
    }
}
