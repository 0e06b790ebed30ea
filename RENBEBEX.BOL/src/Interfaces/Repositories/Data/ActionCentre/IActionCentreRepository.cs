/*
 * Declares synchronous action centre data access keyed by action plan and task ids. It covers the
 * plan behind a task, its breaches, task status and submission updates, the permit number, a
 * task's custom form entry and a Schedule6Status.
 */
using RENBEBEX.BOL.ClientData.ActionCenter;
using RENBEBEX.BOL.ClientData.CustomForms;
using RENBEBEX.BOL.Domain.Enums.ActionCentre;
using RENBEBEX.DAL.Entities.ActionCentre;
using ActionPlanTaskStatus = RENBEBEX.BOL.Domain.Enums.ActionCentre.ActionPlanTaskStatus;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.ActionCentre;

public interface IActionCentreRepository
{
    tblActionPlan GetActionPlanFromTask(int lActionPlanTaskID);

    List<ActionCenterBreach> GetBreachesForActionPlan(int lActionPlanID);

    void UpdateActionPlanTaskStatus(int taskID, ActionPlanTaskStatus statusID);

    string GetPermitNumber(int dbID, int actionPlanID);

    /// <summary>
    /// The nullable return allows a task with no custom form entry id.
    /// </summary>
    int? GetCustomFormEntryID(int lActionPlanTaskID);

    void UpdateActionPlanTask(int lActionPlanTaskID, int lSubmissionId, bool updateTaskStatus, int chkRaiseType);

    IList<ActionCenterBreach> GetBreachesForPreceeding24Months(int lActionPlanTaskID);

    Schedule6Status GetSchedule6Status(int actionPlanID);
}
