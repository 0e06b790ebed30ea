/*
 * Shapes an email alert: its name and comment, the importers and importer events it covers, its
 * recipients by contact and by site or import-file role, an optional selection, a report with its
 * export format, and a status. EmailAlertContactResponse pairs a contact id with a flag for
 * whether that contact also gets an SMS.
 */
using RENBEBEX.PrinoNex.Models.Api.Response.Application;
using RENBEBEX.PrinoNex.Models.Api.Response.Importing;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Emails
{
    public class EmailAlertContactResponse
    {
        public int ContactId { get; set; }
        public bool SendSMS { get; set; }
    }

    public class EmailAlertResponse : StandardEntityResponse
    {

        public int Id { get; set; }

        public string Name { get; set; }

        public string Comment { get; set; }

        public bool ForAllAutoImporters { get; set; }

        /// <summary>
        /// ImporterEvents, Importers and Recipients have setters but no initial value, so each is
        /// null until it is assigned.
        /// </summary>
        public IEnumerable<ImporterEventResponse> ImporterEvents { get; set; }

        public IEnumerable<int> Importers { get; set; }

        public IEnumerable<EmailAlertContactResponse> Recipients { get; set; }

        public bool ToTertiaryInSiteProperties { get; set; }

        public bool ToSecondaryInSiteProperties { get; set; }

        public bool ToPrimaryInSiteProperties { get; set; }

        public bool ToAnyInImportFile { get; set; }

        public int? SelectionId { get; set; }

        public string SelectionName { get; set; }

        public string Report { get; set; }

        public string ReportExportFormat { get; set; }

        public int Status { get; set; }
    }
}
