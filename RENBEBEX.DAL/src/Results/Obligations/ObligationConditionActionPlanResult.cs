/*
 * Holds one action plan id.
 */
namespace RENBEBEX.DAL.Results.Obligations;

public partial class ObligationConditionActionPlanResult
{
    public int lActionPlanId { get; set; }
}
