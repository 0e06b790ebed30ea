/*
 * Carries an edited recipient email address.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Emails
{
    public class EditRecipientParamRequest
    {
        public string EmailAddress { get; set; }
    }
}
