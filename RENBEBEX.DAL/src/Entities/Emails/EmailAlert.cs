/*
 * Maps email alert settings in tblEmailAlert and renames each prefixed column to a property; most
 * settings are nullable, so null means the column holds no value rather than false or zero.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Entities.Emails;

[Table("tblEmailAlert")]
public class EmailAlert
{
    [Key]
    [Column("lEmailAlertID")]
    public int Id { get; set; }

    [Column("sAlertName")]
    [StringLength(100)]
    public string? Name { get; set; }

    [Column("lUpdateUserID")]
    public int? UpdateUserId { get; set; }

    [Column("dtUpdate")]
    public DateTime? UpdateDate { get; set; }

    [Column("sComment")]
    [StringLength(1000)]
    public string? Comment { get; set; }

    [Column("bEmailAddressInFiles")]
    public bool? EmailAddressInFiles { get; set; }

    /// <summary>
    /// Computed: the value is loaded from the database after a save and left out of inserts and
    /// updates, so changing it in code is not persisted.
    /// </summary>
    [Column("bDeleted")]
    [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
    public bool IsDeleted { get; set; }

    [Column("bSiteSpecificEmails")]
    public bool? SiteSpecificEmails { get; set; }

    /// <summary>
    /// TypeName sets the column type to text, so this string has no length limit here, unlike the
    /// StringLength fields around it.
    /// </summary>
    [Column("sXSL", TypeName = "text")]
    public string? XSL { get; set; }

    [Column("bSecondarySiteSpecificEmails")]
    public bool? SecondarySiteSpecificEmails { get; set; }

    [Column("bTertiarySiteSpecificEmails")]
    public bool? TertiarySiteSpecificEmails { get; set; }

    [Column("lSelectionID")]
    public int? SelectionId { get; set; }

    [Column("sReport")]
    [StringLength(200)]
    public string? Report { get; set; }

    [Column("sReportExportFormat")]
    [StringLength(10)]
    public string? ReportExportFormat { get; set; }

    [Column("sPreReportActions")]
    [StringLength(1000)]
    public string? PreReportActions { get; set; }

    [Column("sExportLocation")]
    [StringLength(1000)]
    public string? ExportLocation { get; set; }

    /// <summary>
    /// Stored as a nullable byte, which limits values to 0 through 255.
    /// </summary>
    [Column("lStatusID")]
    public byte? StatusId { get; set; }

    [Column("bAllAutoImports")]
    public bool? ForAllAutoImporters { get; set; }
}
