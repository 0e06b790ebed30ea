/*
 * Lists email ids as ints; the list is null until it is assigned.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.EmailAlert;

public class DeleteRecipientParamRequest
{
    public List<int> EmailIDs { get; set; }
}
