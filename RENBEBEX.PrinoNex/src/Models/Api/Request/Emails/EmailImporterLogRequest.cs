/*
 * Filter for email importer logs: a From-To date range plus search text.
 */
using System;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Emails
{
    public class EmailImporterLogRequest
    {
        public DateTime From { get; set; }
        public DateTime To { get; set; }
        public string Search { get; set; }
    }
}
