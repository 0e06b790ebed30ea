/*
 * Links an alert to a contact id, with the SendSMS flag for that contact.
 */
namespace RENBEBEX.BOL.Domain.Emails;

public class EmailAlertContact
{
    public int ContactId { get; set; }

    public bool SendSMS { get; set; }
}
