/*
 * Log row for an alert email: the email id, the object it concerns by type and id, creation time,
 * contacts, subject and a byte status code.
 */
using System.Diagnostics.CodeAnalysis;

namespace RENBEBEX.DAL.Gateway.Results.Emails;

[SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Old schema types")]
public class AlertRecipientLogResult {
    public int lEmailID { get; set; }

    public int lObjectTypeID { get; set; }

    public int lObjectID { get; set; }

    public DateTime dtCreated { get; set; }

    public required string sContacts { get; set; }

    public required string sSubject { get; set; }

    public byte yStatus { get; set; }
}
