/*
 * Carries a date range and search text for querying importer email logs.
 */
using System;

namespace RENBEBEX.PrinoNex.Models.Requests.Emails
{
    public class EmailImporterLogRequest
    {
        public DateTime From { get; set; }

        public DateTime To { get; set; }

        public string Search { get; set; }
    }
}
