/*
 * Delivery state for one recipient of an outgoing email: address, optional contact name, byte
 * status and attempt counter, and last attempt time and message. It also carries the contact's id
 * and deleted flag and the email id.
 */
using System.Diagnostics.CodeAnalysis;

namespace RENBEBEX.DAL.Gateway.Results.Emails;

[SuppressMessage("ReSharper", "InconsistentNaming", Justification = "Old schema types")]
public class OutgoingEmailRecipientResult {
    public string sEmail { get; set; }

    public string? sContact { get; set; }

    public byte yStatus { get; set; }

    /// <summary>
    /// Held as a byte, so the attempt count it can hold runs from 0 to 255.
    /// </summary>
    public byte yAttempt { get; set; }

    public DateTime? dtLastAttempt { get; set; }

    public string? sMessage { get; set; }

    public int lEmailRecipientID { get; set; }

    public int lContactID { get; set; }

    public bool bContactDeleted { get; set; }

    public int lEmailId { get; set; }
}
