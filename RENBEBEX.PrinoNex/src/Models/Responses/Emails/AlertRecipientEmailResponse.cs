/*
 * Has the same shape as EmailDetailsResponse and adds no members of its own.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Emails
{
    public class AlertRecipientEmailResponse : EmailDetailsResponse
    {
    }
}
