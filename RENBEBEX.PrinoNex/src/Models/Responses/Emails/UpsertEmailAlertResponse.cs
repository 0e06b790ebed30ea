/*
 * Shapes an email alert for output. EmailAlertResponse holds the alert's name and comment, its
 * importer events and importer ids, and its contact recipients, each with an SMS flag. It also has
 * flags for which site-property or import-file recipients to include, an optional selection and
 * report with an export format, and a status. Its sequences are null until assigned.
 */
using RENBEBEX.PrinoNex.Models.Responses.Importing;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.Emails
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
        public IEnumerable<ImporterEventResponse> ImporterEvents { get; set; }
        public IEnumerable<int> Importers { get; set; }
        public IEnumerable<EmailAlertContactResponse> Recipients { get; set; }
        public bool ToTertiaryInSiteProperties { get; set; }
        public bool ToSecondaryInSiteProperties { get; set; }
        public bool ToPrimaryInSiteProperties { get; set; }
        public bool ToAnyInImportFile { get; set; }
        public int? SelectionId { get; set; }
        public string? SelectionName { get; set; }
        public string? Report { get; set; }
        public string ReportExportFormat { get; set; }
        public int Status { get; set; }
    }
}
