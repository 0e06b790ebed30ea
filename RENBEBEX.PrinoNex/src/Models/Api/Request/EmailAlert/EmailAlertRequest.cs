/*
 * Describes an email alert: the importer events and importer ids it covers, its recipients, and an
 * optional selection id plus report name and export format.
 */
using RENBEBEX.PrinoNex.Models.Api.Request.Importing;

namespace RENBEBEX.PrinoNex.Models.Api.Request.EmailAlert;

public class EmailAlertRequest
{
    /// <summary>
    /// Null when unset, which keeps a missing id apart from 0.
    /// </summary>
    public int? Id { get; set; }
    public string Name { get; set; }
    public string Comment { get; set; }
    /// <summary>
    /// Sits beside the Importers list as a separate field; each is read on its own.
    /// </summary>
    public bool ForAllAutoImporters { get; set; }
    public IEnumerable<ImporterEventRequest> ImporterEvents { get; set; }
    public IEnumerable<int> Importers { get; set; }
    public IEnumerable<EmailAlertContactRequest> Recipients { get; set; }
    /// <summary>
    /// These four booleans are independent of Recipients, and each defaults to false.
    /// </summary>
    public bool ToAnyInImportFile { get; set; }
    public bool ToPrimaryInSiteProperties { get; set; }
    public bool ToSecondaryInSiteProperties { get; set; }
    public bool ToTertiaryInSiteProperties { get; set; }
    public int? SelectionId { get; set; }
    public string Report { get; set; }
    public string ReportExportFormat { get; set; }
}
