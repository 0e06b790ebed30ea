/*
 * Gives DataTableResponse of ObligationConditionObjectAccessRow a name of its own and adds no
 * members.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.Obligation;

public class ObligationConditionLinkObjectAccessDataTableResponse : DataTableResponse<ObligationConditionObjectAccessRow>
{
}
