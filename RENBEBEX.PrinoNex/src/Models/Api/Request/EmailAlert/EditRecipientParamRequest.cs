/*
 * Carries a single email address string for a recipient edit.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.EmailAlert;

public class EditRecipientParamRequest
{
    public string EmailAddress { get; set; }
}
