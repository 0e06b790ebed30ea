/*
 * One entry in the incoming email processor log: the time and action, and optional links to the
 * email, attachment, embedded file and rule. It also carries an optional error number and
 * description, and text fields for file name, rule name, sender and subject.
 */
using System.Diagnostics.CodeAnalysis;

namespace RENBEBEX.DAL.Gateway.Results.Emails;

[SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Old schema types")]
public class IncomingEmailLogResult {
    public DateTime dtCreated { get; set; }

    public int lEmailProcessorActionId { get; set; }

    public int lEmailProcessorLogId { get; set; }

    public int? lEmailRuleID { get; set; }

    public int? lErrorNumber { get; set; }

    public int? lIncomingEmailId { get; set; }

    public int? lIncomingEmailAttachmentId { get; set; }

    public string? sErrorDescription { get; set; }

    /// <summary>
    /// Non-nullable but with no default or required modifier, so it holds null until it is
    /// assigned.
    /// </summary>
    public string sAction { get; set; }

    public int? lEmbeddedFileId { get; set; }

    public string? sFileName { get; set; }

    public string? sRuleName { get; set; }

    public string? sSender { get; set; }

    public string? sSubject { get; set; }
}
