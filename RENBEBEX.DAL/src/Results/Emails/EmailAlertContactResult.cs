/*
 * Holds an alert contact's id, email address, name, formatted email, SMS flag and mobile number;
 * all of the strings are nullable.
 */
namespace RENBEBEX.DAL.Results.Emails;

public class EmailAlertContactResult
{
    public int lContactId { get; set; }
    public string? sEmailAddress { get; set; }
    public string? sContact { get; set; }
    public string? sFormattedEmail { get; set; }
    public bool bSMS { get; set; }
    public string? sMobile { get; set; }
}
