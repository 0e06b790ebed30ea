/*
 * Contract for the Action Centre data store, extending the site and breach plan type lookups of
 * IActionPlanTypeRepository. It reads action plans, their tasks and their linked breaches. It
 * creates plans and returns a CreateActionPlanReturnStatus outcome. It moves data points on and
 * off an ignore list, updates task status, assignee and due date, and deletes or restores plans.
 * Most members return DAL entity types such as tblActionPlan, so callers depend on the shape of
 * the data layer.
 */
using RENBEBEX.BOL.Enums;
using RENBEBEX.DAL;
using System.Collections.Generic;
using RENBEBEX.BOL.ClientData.ActionCenter;

namespace RENBEBEX.BOL.Interfaces
{
    public interface IActionCentreRepository : IActionPlanTypeRepository
    {
        List<tblActionPlanType> GiveMeAllActionPlanTypes();

        List<tblUser> GiveMeAllUsers();

        List<ActionPlanForGrid> GetAllActionPlans(List<int> selectedSites);

        List<tblActionPlan> GetAllOpenOrInProgressBreachActionPlansOrdered();

        List<tblActionPlanTaskStatu> GetActionPlanTaskStatuses();

        tblActionPlan GetActionPlan(int lActionPlanID);
        tblActionPlan GetActionPlanFromTask(int lActionPlanTaskID);

        List<tblActionPlanTask> GetTasksForActionPlan(int lActionPlanID);

        List<ActionCenterBreach> GetBreachesForActionPlan(int lActionPlanID);

        /// <summary>
        /// Data points are identified by long ids here and in RemoveFromIgnoreList.
        /// </summary>
        void AddToIgnoreList(List<long> dataPointIDs);

        void RemoveFromIgnoreList(List<long> dataPointIDs);

        CreateActionPlanReturnStatus CreateActionPlan(ActionPlan param);

        /// <summary>
        /// Unlike the other members, this one receives a DataDBContext from the caller rather than
        /// using its own.
        /// </summary>
        void UpdateAutoActions(DataDBContext dbContext, long lDataID, int lImportance, int lActionPlanID,bool addNewAutoAssignRule);

        bool CheckForLevelTypesWithoutSeverity();

        IEnumerable<ActionCenterBreach> GetBreaches(int lSelectionID, ActionPlanBreachFilterMode filterMode);
        void UpdateActionPlanTaskStatus(int taskID, ActionPlanTaskStatus statusID);
        /// <summary>
        /// The nullable userID allows a task to be passed with no user.
        /// </summary>
        void UpdateUserForTask(int taskID, int? userID);
        /// <summary>
        /// The due date is passed as text together with a culture name, rather than as a DateTime.
        /// </summary>
        void UpdateDueDateForTask(string dateValue, int taskID, string culture);

        List<ActionPlanTask> GetMyActionPlanTasks(string userName);
        /// <summary>
        /// This applies one status to every task id in the list.
        /// </summary>
        void UpdateStatusOfTasks(ActionPlanTaskStatus statusID, List<int> taskIDList);

        /// <summary>
        /// The data ids and threshold rule ids arrive as two separate lists.
        /// </summary>
        void RemoveBreachesFromActionPlan(int actionPlanID, List<long> dataList, List<int> thresholdRuleID);

        string GetPermitNumber(int dbID, int actionPlanID);
        int? GetCustomFormEntryID(int lActionPlanTaskID);
        void UpdateActionPlanTask(int lActionPlanTaskID, int lSubmissionId, bool updateTaskStatus, int chkRaiseType);
        IList<ActionCenterBreach> GetBreachesForPreceeding24Months(int lActionPlanTaskID);
        ClientData.CustomForms.Schedule6Status GetSchedule6Status(int actionPlanID);

        void Delete(int lActionPlanID);

        void Restore(int lActionPlanID);
    }
}
