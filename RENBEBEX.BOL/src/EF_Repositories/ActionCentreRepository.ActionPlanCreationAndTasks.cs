/*
 * Creates action plans and their tasks, links data breaches to plans, and updates task status,
 * assignee and due dates through the shared MP5DB context. CreateActionPlan saves a new plan first
 * so that its generated ID can key the tasks and breach links. For each breach it calls
 * UpdateAutoActions, which replaces the matching auto-action rule and may run the auto-rule stored
 * procedure. Schedule6 plans also get their due date set from the earliest date and their breaches
 * copied into a historic table. GetBreaches joins stored-procedure breach rows with plan and
 * breach-link data in memory.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using System.Text.RegularExpressions;
using RENBEBEX.DAL;
using RENBEBEX.BOL.ClientData.ActionCenter;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Services;
using RENBEBEX.BOL.Enums;

namespace RENBEBEX.BOL.EF_Repositories
{
    public partial class ActionCentreRepository : baseMP5DBRepository, IDisposable, IActionCentreRepository, IActionPlanTypeRepository
    {
        public CreateActionPlanReturnStatus CreateActionPlan(ActionPlan actionPlan)
        {
            tblActionPlan actionplanData;
            tblActionPlanTask apTask = new tblActionPlanTask();
            var actionPlanTypeId = actionPlan.actionPlanTypeID;

            // Type tasks and the status lookup are loaded once, before the loop that creates
            // tasks, so each new task is built from these in-memory lists.
            var atpList = MP5DB.tblActionPlanTypeTasks.Where(x => x.lActionPlanTypeID == actionPlanTypeId).ToList();
            var statusList = MP5DB.tblActionPlanTaskStatus.ToList();
            // This is evaluated from the incoming values before any save, so for a new plan it
            // sees the ID the caller passed in, not the generated one.
            bool isSchedule6Action = IsTheActionPlanTypeOfSchedule6(MP5DB, actionPlan.addNewActionPlan, actionPlan.actionPlanTypeID, actionPlan.actionPlanID);
            var result = CreateActionPlanReturnStatus.Success;
            var name = actionPlan.name;

            //duplicated name check
            if (MP5DB.tblActionPlans.Where(x => x.sName.ToUpper() == name.ToUpper()).Count() > 0)
            {
                // The name check runs before the new-or-existing branch and ignores case, so any
                // plan whose name matches an existing one returns here, even when it is an
                // existing plan.
                return CreateActionPlanReturnStatus.DuplicatedValue;
            }

            //save Plan in case of new Plan
            if (actionPlan.addNewActionPlan)
            {
                actionplanData = new tblActionPlan()
                {
                    lActionPlanTypeID = actionPlan.actionPlanTypeID,
                    sName = actionPlan.name,
                    lSiteID = actionPlan.SiteId
                };

                MP5DB.tblActionPlans.Add(actionplanData);
                // The save must happen here so that the generated lActionPlanID exists for the
                // tasks and breach links below.
                MP5DB.SaveChanges();
                // Written back so that the Schedule6 historic copy at the end uses the real ID.
                actionPlan.actionPlanID = actionplanData.lActionPlanID;

                //save Tasks of the new Plan
                foreach (tblActionPlanTypeTask a in atpList)
                {
                    // Each type task becomes one plan task, set to "Open", with no due date and
                    // the caller's assigned user. These are only added to the context here and are
                    // written by a later SaveChanges.
                    apTask = new tblActionPlanTask()
                    {
                        sNameTask = a.sName,
                        sDescription = "",
                        lActionPlanTaskStatusID = (statusList.FirstOrDefault(x => x.sStatusName == "Open")).lActionPlanTaskStatusID,
                        dtDateCreated = DateTime.Now,
                        dtDateDue = null,
                        lOrder = a.lOrder,
                        lActionPlanID = actionplanData.lActionPlanID,
                        lActionPlanTypeTaskID = a.lActionPlanTypeTaskID,
                        lUserID = actionPlan.assignedUserID,
                        lCustomFormID = a.lCustomFormID,
                    };

                    MP5DB.tblActionPlanTasks.Add(apTask);
                }
            }
            else
            {
                actionplanData = MP5DB.tblActionPlans.Find(actionPlan.actionPlanID);
            }

            //save Breach in both cas of new Plan and existing

            if (actionPlan.dataList?.Count > 0)
            {
                // thresholdRuleID is read at the same index as dataList, so it needs at least as
                // many entries.
                for (int i = 0; i <= actionPlan.dataList.Count - 1; i++)
                {
                    var index = i;
                    var thresholdID = actionPlan.thresholdRuleID[index];
                    var dataID = actionPlan.dataList[index];

                    // The count is run against the database, so links added to the context earlier
                    // in this loop are not seen until a save.
                    var exists = MP5DB.tblActionPlan_Breaches.Count(x =>
                        x.lActionPlanID == actionplanData.lActionPlanID
                        && x.lDataID == dataID
                        && x.lThresholdRuleID == thresholdID
                        );

                    tblActionPlan_Breaches apb = new tblActionPlan_Breaches()
                    {
                        lActionPlanID = actionplanData.lActionPlanID,
                        lDataID = actionPlan.dataList[i],
                        lThresholdRuleID = actionPlan.thresholdRuleID[i],
                    };

                    if (exists == 0)
                    {
                        MP5DB.tblActionPlan_Breaches.Add(apb);
                    }
                    else
                    {
                        // A pair that is already linked is skipped, but the loop goes on and still
                        // refreshes auto actions. The method then returns ExistingEntryFound
                        // instead of Success.
                        result = CreateActionPlanReturnStatus.ExistingEntryFound;
                    }

                    //updating auto actions
                    var currentThresholdRule = MP5DB.tblThresholdRules
                                                .Where(x => x.lThresholdRuleID == apb.lThresholdRuleID)
                                                .Include(x => x.tlkpThresholdLevelType)
                                                .FirstOrDefault();

                    // The plan type's bAutoAddMatchingData flag decides whether UpdateAutoActions
                    // adds a replacement rule or only removes the old ones.
                    bool addNewAutoAssignRule = MP5DB.tblActionPlanTypes
                        .Where(x => x.lActionPlanTypeID == actionplanData.lActionPlanTypeID)
                        .Select(x => x.bAutoAddMatchingData)
                        .FirstOrDefault();

                    // lImportance.Value requires the rule's level type to have an importance.
                    // CheckForLevelTypesWithoutSeverity reports whether any level type lacks one.
                    UpdateAutoActions(MP5DB, apb.lDataID, currentThresholdRule.tlkpThresholdLevelType.lImportance.Value, apb.lActionPlanID, addNewAutoAssignRule);
                }
            }

            DateTime? minimumDate = null;
            if (isSchedule6Action)
            {
                //getting the minimum date for the Dt Due
                minimumDate = GetEarliestDate(MP5DB, actionplanData.lActionPlanID);
            }
            // The due date changes only for Schedule6 plans where GetEarliestDate returned a
            // value. Otherwise it is left as it is.
            if (isSchedule6Action && minimumDate.HasValue)
            {
                UpdateDtDue(actionplanData, Convert.ToDateTime(minimumDate.Value));
            }

            // This one save writes the new tasks, the breach links, the due date, and any
            // auto-action removals that UpdateAutoActions did not save itself.
            MP5DB.SaveChanges();

            if (isSchedule6Action)
            {
                //saving Schedule6 fields
                ICustomFormSchedule6Repository repository = ServiceLocator.Current.Create<ICustomFormSchedule6Repository>();
                // This runs after the save so the repository can read the newly linked breaches.
                repository.CopyBreachesIntoHistoricTable(actionPlan.actionPlanID);
            }

            return result;
        }
        /// <summary>
        /// Every auto-action with the same sample point, variable and importance as the data row is
        /// removed, so at most one new rule remains for that combination.
        /// </summary>
        public void UpdateAutoActions(DataDBContext dbContext, long lDataID, int lImportance, int lActionPlanID, bool addNewAutoAssignRule)
        {
            var data = dbContext.tblDatas.Find(lDataID);
            var similarAutoRules = dbContext.tblActionPlanAutoActions
                                        .Where(a => a.lSamplePointID == data.lSamplePointID 
                                                    && a.lVariableID == data.lVariableID
                                                    && a.lImportance == lImportance)
                                        .ToList();
            //Removing old AP Auto Action
            foreach (var autoaction in similarAutoRules)
            {
                // When addNewAutoAssignRule is false, these removals stay pending in the context
                // until the caller saves.
                dbContext.tblActionPlanAutoActions.Remove(autoaction);
            }

            //adding the new AP auto action
            if (addNewAutoAssignRule)
            {
                tblActionPlanAutoAction apAoutAction = new tblActionPlanAutoAction()
                {
                    lActionPlanID = lActionPlanID,
                    bIgnore = false,
                    lSamplePointID = data.lSamplePointID,
                    lVariableID = data.lVariableID,
                    lImportance = lImportance,
                    dtStart = DateTime.Now,
                };
                dbContext.tblActionPlanAutoActions.Add(apAoutAction);
                // This save also writes any tasks and breach links the caller has added to the
                // context, before the stored procedure applies the rules.
                dbContext.SaveChanges();
                MP5DB.usp_ActionCentre_ApplyAutoRules();
            }
        }
        public bool CheckForLevelTypesWithoutSeverity()
        {
            return MP5DB.tlkpThresholdLevelTypes.Any(x => x.lImportance == null);
        }
        public IEnumerable<ActionCenterBreach> GetBreaches(int lSelectionID, ActionPlanBreachFilterMode filterMode)
        {

            // The filter mode is converted to a boolean, so 0 becomes false and any other value
            // becomes true. The UI culture name is passed along with it.
            var response = MP5DB.usp_ActionCentre_BreachList(
                                lSelectionID,
                                Convert.ToBoolean(filterMode, CultureInfo.InvariantCulture),
                                System.Threading.Thread.CurrentThread.CurrentUICulture.Name
                            )
                            .AsQueryable()
                            .AsNoTracking()
                            .Select(b => new ActionCenterBreach(b))
                            .ToList();


            // All plans and all breach links are loaded into memory once and then matched to each
            // breach row in the loop below.
            var ap = MP5DB.usp_ActionCentre_ListPlansIncludeLowestStatusID().Select(a => new ActionPlan() { actionPlanID = a.lActionPlanID.Value, name = a.sName, lStatusID = a.lPlanStatusID.HasValue ? (ActionPlanTaskStatus?)a.lPlanStatusID.Value : null }).ToList();
            var apb = MP5DB.tblActionPlan_Breaches.Select(ab => ab).ToList();

            foreach (ActionCenterBreach b in response)
            {
                var actionPlanIDS = apb.Where(x => x.lDataID == b.lDataID).Select(x => x.lActionPlanID).ToList();
                var lflist = ap.Where(x => actionPlanIDS.Contains(x.actionPlanID)).ToList();
                b.actionPlans = lflist;
                // Min over nullable status IDs gives null when a breach has no linked plans.
                // Otherwise it gives the lowest non-null status.
                b.lLowestStatusID = b.actionPlans.Min(x => x.lStatusID);
            }
            return response;
        }
        public void UpdateActionPlanTaskStatus(int taskID, ActionPlanTaskStatus statusID)
        {
            tblActionPlanTask apTask = MP5DB.tblActionPlanTasks.Where(x => x.lActionPlanTaskID == taskID).FirstOrDefault();
            if (apTask != null)
            {
                apTask.lActionPlanTaskStatusID = (int)statusID;
            }
            // The save runs even when no task has the given ID, in which case nothing changes.
            MP5DB.SaveChanges();

            if (statusID != ActionPlanTaskStatus.Closed)
            {
                //save the status for the schedule6 unless it is closed
                tblCustomForm cf = MP5DB.tblCustomForms.Where(x => x.GUID == _schedule6Guid).FirstOrDefault();
                // Mirroring to Schedule6 happens only when the task is linked to an entry of the
                // Schedule6 custom form.
                if (cf != null && apTask != null)
                {
                    if (apTask.lCustomFormID != null && apTask.lCustomFormID == cf.lCustomFormID && apTask.lCustomFormEntryID != null)
                    {
                        // Only the first other task in the same plan is checked. Its status is
                        // copied only if it is named "Part B".
                        var task = MP5DB.tblActionPlanTasks.Where(x => x.lActionPlanID == apTask.lActionPlanID && x.lActionPlanTaskID != taskID).FirstOrDefault();
                        if (task?.sNameTask == "Part B")
                        {
                            task.lActionPlanTaskStatusID = (int)statusID;
                        }

                        var frm = MP5DB.Schedule6CustomForms.Where(x => x.lCustomFormDataTableID == apTask.lCustomFormEntryID).FirstOrDefault();
                        if (frm != null)
                        {
                            //submission Date Remover
                            string REGEX_COMPLETED_TASK_DATE_STR = "\"submissiondate\":\".{24}\"";
                            string COMPLETED_TASK_DATE_STR = "\"submissiondate\":null";
                            if (apTask.sNameTask == "Part B")
                            {
                                // For a "Part B" task the match must also end with "}]", so only a
                                // submissiondate that closes the last object of an array is
                                // cleared.
                                REGEX_COMPLETED_TASK_DATE_STR += "}]";
                                COMPLETED_TASK_DATE_STR += "}]";
                            }

                            frm.sJSON = Regex.Replace(frm.sJSON, REGEX_COMPLETED_TASK_DATE_STR, COMPLETED_TASK_DATE_STR);
                            MP5DB.SaveChanges();
                        }
                    }
                }
            }
        }
        public void UpdateUserForTask(int taskID, int? userID)
        {
            tblActionPlanTask apTask = MP5DB.tblActionPlanTasks.Where(x => x.lActionPlanTaskID == taskID).FirstOrDefault();
            if (apTask != null)
            {
                apTask.lUserID = userID;
            }
            MP5DB.SaveChanges();
        }
        /// <summary>
        /// The date is parsed with the given culture, and local time is assumed when there is no
        /// offset. An empty or whitespace value clears the due date.
        /// </summary>
        public void UpdateDueDateForTask(string dateValue, int taskID, string culture)
        {
            tblActionPlanTask t = MP5DB.tblActionPlanTasks.Find(taskID);
            if (t != null)
            {
                // The culture object is built only when the task exists, so an unknown culture
                // name matters only for tasks that are found.
                IFormatProvider provider = new CultureInfo(culture, true);
                DateTime? dt = null;
                if (!string.IsNullOrWhiteSpace(dateValue))
                {
                    dt = DateTime.Parse(dateValue, provider, System.Globalization.DateTimeStyles.AssumeLocal);
                }
                t.dtDateDue = dt;

                MP5DB.Entry(t).State = EntityState.Modified;
            }
            MP5DB.SaveChanges();
        }
        public void UpdateStatusOfTasks(ActionPlanTaskStatus statusID, List<int> taskIDList)
        {
            // IDs that match no task are skipped. Every found task gets the same status, and all
            // changes are written by one save at the end.
            foreach (int item in taskIDList)
            {
                tblActionPlanTask t = MP5DB.tblActionPlanTasks.Find(item);
                if (t != null)
                {
                    t.lActionPlanTaskStatusID = (int)statusID;
                    MP5DB.Entry(t).State = EntityState.Modified;
                }
            }
            MP5DB.SaveChanges();
        }
    }
}
