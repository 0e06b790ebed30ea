/*
 * Holds one recipient's email, contact name, byte status and attempt count, last attempt time,
 * message, ids and deleted flag. dtLastAttempt is nullable, so it can be null.
 */
namespace RENBEBEX.DAL.Results.Emails;

public class usp_Email_ListRecipients_Result
{
    public string sEmail { get; set; }
    public string sContact { get; set; }
    public byte yStatus { get; set; }
    /// <summary>
    /// Declared as byte, so it holds only 0 to 255.
    /// </summary>
    public byte yAttempt { get; set; }
    public DateTime? dtLastAttempt { get; set; }
    public string sMessage { get; set; }
    public int lEmailRecipientID { get; set; }
    public int lContactID { get; set; }
    public bool bDeleted { get; set; }
}
