/*
 * Reporting settings: a flag for using one folder for all databases, plus three folder path
 * strings.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.Options
{
    public class ReportingOptionsRequest
    {
        public bool UseSingleFolderForAllDatabases { get; set; }
        public string PerDatabaseReportingFolder { get; set; }
        public string SingleReportingFolder { get; set; }
        public string ServerReportsFolder { get; set; }
    }
}
