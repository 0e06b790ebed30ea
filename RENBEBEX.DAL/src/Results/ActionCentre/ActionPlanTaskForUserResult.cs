/*
 * Holds one task row for a user's view: status, dates, name, action link and name, description,
 * due status, order, the plan's ID and name, and optional custom form IDs.
 */
namespace RENBEBEX.DAL.Results.ActionCentre;

public class ActionPlanTaskForUserResult
{
    public int lActionPlanTaskID { get; set; }
    public int lActionPlanTaskStatusID { get; set; }
    public DateTime dtDateCreated { get; set; }
    public DateTime? dtDateDue { get; set; }
    public int? lUserID { get; set; }
    /// <summary>
    /// Non-null strings default to empty, while sActionLink, dtDateDue and the form IDs may be
    /// null.
    /// </summary>
    public string sNameTask { get; set; } = string.Empty;
    public string? sActionLink { get; set; }
    public string sActionName { get; set; } = string.Empty;
    public string sDescription { get; set; } = string.Empty;
    public int DueStatus { get; set; }
    public int lOrder { get; set; }
    public int lActionPlanID { get; set; }
    public string sPlanName { get; set; } = string.Empty;
    public int? lCustomFormID { get; set; }
    public int lActionPlanTypeTaskID { get; set; }
    public int? lCustomFormEntryID { get; set; }
}
