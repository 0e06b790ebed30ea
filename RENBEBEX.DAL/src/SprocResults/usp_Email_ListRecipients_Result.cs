/*
 * yStatus and yAttempt are non-nullable bytes, while dtLastAttempt is nullable and stays null
 * until a time is set.
 */
namespace RENBEBEX.DAL.SprocResults;

public class usp_Email_ListRecipients_Result
{
    public string sEmail { get; set; }
    public string sContact { get; set; }
    public byte yStatus { get; set; }
    public byte yAttempt { get; set; }
    public Nullable<System.DateTime> dtLastAttempt { get; set; }
    public string sMessage { get; set; }
    public int lEmailRecipientID { get; set; }
    public int lContactID { get; set; }
}
