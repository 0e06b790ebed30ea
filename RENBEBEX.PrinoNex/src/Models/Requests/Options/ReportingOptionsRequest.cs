/*
 * Carries UseSingleFolderForAllDatabases beside both PerDatabaseReportingFolder and
 * SingleReportingFolder, and this type clears neither folder whichever way the switch is set.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Options
{
    public class ReportingOptionsRequest
    {
        public bool UseSingleFolderForAllDatabases { get; set; }

        public string PerDatabaseReportingFolder { get; set; }

        public string SingleReportingFolder { get; set; }

        public string ServerReportsFolder { get; set; }
    }
}
