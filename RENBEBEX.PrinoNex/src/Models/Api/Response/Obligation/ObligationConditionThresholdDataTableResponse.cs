/*
 * Gives DataTableResponse of ObligationConditionThresholdRow a name of its own and adds no
 * members.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.Obligation;

public class ObligationConditionThresholdDataTableResponse : DataTableResponse<ObligationConditionThresholdRow>
{
}
