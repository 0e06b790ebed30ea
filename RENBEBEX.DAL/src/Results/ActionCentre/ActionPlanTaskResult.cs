/*
 * Holds one action plan task row; it matches ActionPlanTaskForUserResult except that it has no
 * sPlanName and names the action fields ActionLink and ActionName.
 */
namespace RENBEBEX.DAL.Results.ActionCentre;

public class ActionPlanTaskResult
{
    public int lActionPlanTaskID { get; set; }
    public int lActionPlanTaskStatusID { get; set; }
    public DateTime dtDateCreated { get; set; }
    public DateTime? dtDateDue { get; set; }
    public int? lUserID { get; set; }
    public string sNameTask { get; set; } = string.Empty;
    /// <summary>
    /// If rows fill this class by column name, these property names must match the result's
    /// columns.
    /// </summary>
    public string? ActionLink { get; set; }
    public string ActionName { get; set; } = string.Empty;
    public string sDescription { get; set; } = string.Empty;
    public int DueStatus { get; set; }
    public int lOrder { get; set; }
    public int lActionPlanID { get; set; }
    public int? lCustomFormID { get; set; }
    public int lActionPlanTypeTaskID { get; set; }
    public int? lCustomFormEntryID { get; set; }
}
