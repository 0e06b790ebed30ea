/*
 * One email rule: optional sender, subject, message and file type filters, plus the target
 * database and auto import ids. It also carries deletion and inactive flags, a subject match type
 * id and update audit fields.
 */
using System.Diagnostics.CodeAnalysis;

namespace RENBEBEX.DAL.Gateway.Results.Emails;

[SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Old schema types")]
public class EmailRuleResult {
    public int lEmailRuleID { get; set; }

    public required string sRuleName { get; set; }

    public DateTime dtUpdate { get; set; }

    public Guid uUpdateUserID { get; set; }

    public string? sSenderFilter { get; set; }

    public string? sSubjectFilter { get; set; }

    public string? sMessageFilter { get; set; }

    public string? sFileTypeFilter { get; set; }

    public int lDatabaseID { get; set; }

    public int lAutoImportID { get; set; }

    public bool bDeleted { get; set; }

    public bool bInactive { get; set; }

    /// <summary>
    /// Held as a byte despite the l prefix, so its values range from 0 to 255.
    /// </summary>
    public byte lEmailRuleSubjectNameMatchTypeID { get; set; }
}
