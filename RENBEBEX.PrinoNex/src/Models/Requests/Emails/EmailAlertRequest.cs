/*
 * Carries an email alert definition: its name and comment, which importers and importer events
 * trigger it, who receives it, and an optional selection, report and export format.
 */
using RENBEBEX.PrinoNex.Models.Requests.Importing;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Requests.Emails
{
    public class EmailAlertRequest
    {
        /// <summary>
        /// A nullable id; null is distinct from zero.
        /// </summary>
        public int? Id { get; set; }

        public string Name { get; set; }

        public string Comment { get; set; }

        /// <summary>
        /// ForAllAutoImporters sits beside the explicit Importers list.
        /// </summary>
        public bool ForAllAutoImporters { get; set; }

        /// <summary>
        /// These sequences have no initializer and are null unless supplied.
        /// </summary>
        public IEnumerable<ImporterEventRequest> ImporterEvents { get; set; }

        public IEnumerable<int> Importers { get; set; }

        public IEnumerable<EmailAlertContactRequest> Recipients { get; set; }

        /// <summary>
        /// Each of these flags defaults to false, adding no recipients unless set.
        /// </summary>
        public bool ToAnyInImportFile { get; set; }

        public bool ToPrimaryInSiteProperties { get; set; }

        public bool ToSecondaryInSiteProperties { get; set; }

        public bool ToTertiaryInSiteProperties { get; set; }

        /// <summary>
        /// SelectionId is nullable, so null means no selection was given.
        /// </summary>
        public int? SelectionId { get; set; }

        public string Report { get; set; }

        public string ReportExportFormat { get; set; }
    }
}
