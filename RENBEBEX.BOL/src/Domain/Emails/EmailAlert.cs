/*
 * Defines an email alert: its name, update details and status, whether addresses come from files
 * or are site specific at three levels, an XSL string, a selection, and an optional report with
 * export format, pre-report actions and export location. Importer events, importer ids and
 * recipient contacts sit in get-only collections that start empty.
 */
using RENBEBEX.BOL.Domain.Enums.Infrastructure;

namespace RENBEBEX.BOL.Domain.Emails;

public class EmailAlert
{
    public int Id { get; set; }

    public string? Name { get; set; }

    public int? UpdateUserId { get; set; }

    public DateTime? DateUpdated { get; set; }

    public string? Comment { get; set; }

    public bool? EmailAddressInFiles { get; set; }

    public bool? SiteSpecificEmails { get; set; }

    public string? XSL { get; set; }

    public bool? SecondarySiteSpecificEmails { get; set; }

    public bool? TertiarySiteSpecificEmails { get; set; }

    public int? SelectionId { get; set; }

    public string? Report { get; set; }

    public string? ReportExportFormat { get; set; }

    public string? PreReportActions { get; set; }

    public string? ExportLocation { get; set; }

    /// <summary>
    /// ForAllAutoImporters is separate from the Importers list; this class does not clear one when
    /// the other is set.
    /// </summary>
    public bool ForAllAutoImporters { get; set; }

    public string? AlteredBy { get; set; }

    public StatusState? Status { get; set; }

    public bool IsDeleted { get; set; }

    public ICollection<EmailAlertImporterEvent> ImporterEvents { get; } = [];

    public ICollection<int> Importers { get; } = [];

    public ICollection<EmailAlertContact> Recipients { get; } = [];

}
