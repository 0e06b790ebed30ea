/*
 * Holds one action plan type's ID and name; the name defaults to empty.
 */
namespace RENBEBEX.DAL.Results.ActionCentre;

public class ActionPlanTypeResult
{
    public int lActionPlanTypeId { get; set; }
    public string sTypeName { get; set; } = string.Empty;
}
