/*
 * Names a contact to alert and whether they also get an SMS.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Emails
{
    public class EmailAlertContactRequest
    {
        public int ContactId { get; set; }

        public bool SendSMS { get; set; }
    }
}
