/*
 * Maps one recipient row in tblEmailRecipient, pairing an email id with a contact id and tracking
 * delivery attempts, status and the time of the last attempt.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace RENBEBEX.DAL.Entities.Emails;

[Table("tblEmailRecipient")]
public class tblEmailRecipient
{
    [Key]
    public int lEmailRecipientID { get; set; }

    public int lEmailID { get; set; }

    public int lContactID { get; set; }

    /// <summary>
    /// A byte counter, so it holds 0 to 255.
    /// </summary>
    public byte yAttempt { get; set; }

    public byte yStatus { get; set; }

    public DateTime? dtLastAttempt { get; set; }

    public bool bCCAllEmails { get; set; }

    public string? sMessage { get; set; }

    public bool bSMS { get; set; }
}
