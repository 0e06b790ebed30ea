/*
 * A received email with sender, subject, body, HTML and processed flags, and a UID string. Every
 * initializer must set the members marked required.
 */
using System.Diagnostics.CodeAnalysis;

namespace RENBEBEX.DAL.Gateway.Results.Emails;

[SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Old schema types")]
public class IncomingEmailResult {
    public int lIncomingEmailID { get; set; }

    /// <summary>
    /// Nullable here, unlike dtReceived in IncomingEmailRuleMatchResult.
    /// </summary>
    public DateTime? dtReceived { get; set; }

    public required string sSender { get; set; }

    public required string sSubject { get; set; }

    public bool bHTMLEmail { get; set; }

    public required string sBody { get; set; }

    public bool bProcessed { get; set; }

    public required string sUid { get; set; }
}
