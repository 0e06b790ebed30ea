/*
 * Holds one action plan's ID, name and plan status ID, all of them nullable.
 */
namespace RENBEBEX.DAL.Results.ActionCentre;

public class usp_ActionCentre_ListPlansIncludeLowestStatusID_Result
{
    public int? lActionPlanID { get; set; }
    public string? sName { get; set; }
    public int? lPlanStatusID { get; set; }
}
