/*
 * Holds one action plan's ID and name; the name defaults to empty, not null.
 */
namespace RENBEBEX.DAL.Results.ActionCentre;

public class ActionPlanListResult
{
    public int lActionPlanId { get; set; }
    public string sName { get; set; } = string.Empty;
}
