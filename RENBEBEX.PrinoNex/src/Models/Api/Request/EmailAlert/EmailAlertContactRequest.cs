/*
 * Names one contact by id, with a bool SendSMS flag that defaults to false.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.EmailAlert;

public class EmailAlertContactRequest
{
    public int ContactId { get; set; }
    public bool SendSMS { get; set; }
}
