/*
 * Holds reporting folder options: a single-folder flag and three nullable folder paths.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Options
{
    public class ReportingOptionsResponse
    {
        /// <summary>
        /// Both folder strings are carried whatever this flag says.
        /// </summary>
        public bool UseSingleFolderForAllDatabases { get; set; }
        public string? PerDatabaseReportingFolder { get; set; }
        public string? SingleReportingFolder { get; set; }
        public string? ServerReportsFolder { get; set; }
    }
}
