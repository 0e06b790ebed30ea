namespace RENBEBEX.BOL.Domain.Options
{
    /// <summary>
    /// UseSingleFolderForAllDatabases chooses between SingleReportingFolder and
    /// PerDatabaseReportingFolder.
    /// </summary>
    public class ReportingOptions
    {
        /// <summary>
        /// 1. Gets or sets whether to use the same single folder for all databases
        /// </summary>
        public bool UseSingleFolderForAllDatabases { get; set; }

        /// <summary>
        /// 2. Gets or sets the setting for the location that contains each databases 
        /// own reporting folder.
        /// </summary>
        public string? PerDatabaseReportingFolder { get; set; }

        /// <summary>
        /// 3. Gets or sets the setting for the location that contains a single reporting
        /// folder for all databases
        /// </summary>
        public string? SingleReportingFolder { get; set; }

        /// <summary>
        /// 4. Gets or sets the location for the server reports
        /// </summary>
        public string? ServerReportsFolder { get; set; }
    }
}
