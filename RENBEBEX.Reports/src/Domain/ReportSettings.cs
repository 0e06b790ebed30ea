/*
 * Holds everything needed to run one report: the file path, the target database and its
 * credentials, the locale, the output format and named parameter values. It is Serializable so it
 * can be stored in session state.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace RENBEBEX.Reports.Domain
{
    [Serializable]
    public class ReportSettings
    {
        public int Id { get; set; }
        public string ReportFile { get; set; }
        public int DatabaseId { get; set; }
        public string Server { get; set; }
        public string Database { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public bool IntegratedSecurity { get; set; }
        public int CultureLCID { get; set; }
        public ExportType ExportType { get; set; }
        /// <summary>
        /// Starts empty so the repository can append rows, and so lookups still work when a report
        /// has no parameters.
        /// </summary>
        public ICollection<KeyValuePair<string, string>> ReportParameters { get; set; } = new List<KeyValuePair<string, string>>();
    }

    /// <summary>
    /// The values match the integer lExportType column, which the repository casts directly.
    /// </summary>
    public enum ExportType
    {
        Pdf = 0,
        Word = 1,
        Crystal = 2
    }
}
