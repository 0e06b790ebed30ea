/*
 * Gives DataTableResponse of ObligationConditionResponse a name of its own and adds no members.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.Obligation;

public class ObligationConditionDataTableResponse : DataTableResponse<ObligationConditionResponse>
{
}
