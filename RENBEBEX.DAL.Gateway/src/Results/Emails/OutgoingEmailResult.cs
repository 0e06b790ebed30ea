/*
 * An outgoing email with subject, body, HTML flag and creation time. It is tied to an object by
 * type and id, and optionally to an email alert.
 */
using System.Diagnostics.CodeAnalysis;

namespace RENBEBEX.DAL.Gateway.Results.Emails;

[SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Old schema types")]
public class OutgoingEmailResult {
    public int lEmailID { get; set; }

    public string? sSubject { get; set; }

    public string? sBody { get; set; }

    public DateTime dtCreated { get; set; }

    public int lObjectTypeID { get; set; }

    public int lObjectID { get; set; }

    public bool bHTMLEmail { get; set; }

    public int? lEmailAlertID { get; set; }
}
