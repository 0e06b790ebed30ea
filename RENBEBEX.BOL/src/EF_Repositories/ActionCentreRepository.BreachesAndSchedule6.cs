/*
 * Removes breaches from action plans and drives the Schedule 6 custom form tasks, all through the
 * shared MP5DB context. RemoveBreachesFromActionPlan deletes breach links, calls UpdateAutoActions
 * for each removed breach, and deletes the matching Schedule 6 breach rows, then saves once.
 * GetPermitNumber reduces the permit numbers of a plan's breaches to a single label.
 * UpdateActionPlanTask records a submission id on the plan's tasks and, for the Schedule 6 form,
 * closes its "Part A" and "Part B" tasks. GetSchedule6Status reads those two tasks back into a
 * status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using RENBEBEX.BOL.ClientData.ActionCenter;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.DAL;
using Microsoft.EntityFrameworkCore;
using System.Runtime.InteropServices;
using RENBEBEX.BOL.ClientData.CustomForms;

namespace RENBEBEX.BOL.EF_Repositories
{
    public partial class ActionCentreRepository : baseMP5DBRepository, IActionCentreRepository, IActionPlanTypeRepository
    {
        /// <summary>
        /// Same GUID value that UpdateActionPlanTask compares against tblCustomForms.GUID to detect
        /// the Schedule 6 form.
        /// </summary>
        private static readonly Guid _schedule6Guid = new Guid("4CC17649-A036-4E2B-BFE0-BF51CA3B5FAF");

        public void RemoveBreachesFromActionPlan(int actionPlanID, List<long> dataList, List<int> thresholdRuleID)
        {
            // Zip pairs the two lists by position and stops at the shorter one, so 3 data ids with
            // 2 rule ids process only 2 pairs.
            foreach (var item in dataList.Zip(thresholdRuleID, (x, y) => new { DataID = x, ThresholdRuleID = y }))
            {
                tblActionPlan_Breaches breaches = MP5DB.tblActionPlan_Breaches.Where(x => x.lDataID == item.DataID && x.lThresholdRuleID == item.ThresholdRuleID && x.lActionPlanID == actionPlanID).FirstOrDefault();
                if (breaches != null)
                {
                    // The rule is loaded with its level type so that level's importance can be
                    // passed to UpdateAutoActions after the breach is marked for removal.
                    tblThresholdRule threshold = MP5DB.tblThresholdRules.Where(x => x.lThresholdRuleID == breaches.lThresholdRuleID).Include(x => x.tlkpThresholdLevelType).FirstOrDefault();
                    MP5DB.tblActionPlan_Breaches.Remove(breaches);
                    UpdateAutoActions(MP5DB, Convert.ToInt64(item.DataID), threshold.tlkpThresholdLevelType.lImportance.Value, actionPlanID, false);
                }

                // This query is not run on its own; it is nested into the Schedule 6 query below
                // and runs even when no breach row was found.
                var exceedances = MP5DB.tblThresholdExceedances.Where(x => x.lCheckedDataID == item.DataID && x.lThresholdRuleID == item.ThresholdRuleID);
                // Schedule 6 rows match on plan, data point, and lower and upper limits equal to
                // those of any exceedance for this data and rule pair.
                var sch6 = MP5DB.tblCustomForm_Schedule6_Breaches.Where(x => x.lActionPlanID == actionPlanID && x.lDataPointID == item.DataID && exceedances.Any(y => y.dLowerLimit == x.dLowerLimit && y.dUpperLimit == x.dUpperLimit));
                if (sch6.Any())
                {
                    MP5DB.tblCustomForm_Schedule6_Breaches.RemoveRange(sch6);
                }
            }
            // One SaveChanges commits every removal from the loop together.
            MP5DB.SaveChanges();
        }

        public string GetPermitNumber(int dbID, int actionPlanID)
        {
            var sites = GetBreachesForActionPlan(actionPlanID)
                .Select(breach => breach.sPermitNumber)
                .Distinct()
                .ToList();

            var site = string.Empty;
            // One distinct permit "X" gives "X", and a single null permit gives "" and then
            // "NOPERMIT". Two or more give "MULTIPLESITES", and no breaches give "NOPERMIT".
            if (sites.Count == 1)
                site = sites.ElementAt(0) ?? string.Empty;
            else if (sites.Count > 1)
                site = "MULTIPLESITES";

            if (site.Length == 0)
                site = "NOPERMIT";

            return site;
        }

        /// <summary>
        /// Retrieves the custom form entry id of a custom form on action plan task
        /// </summary>
        /// <param name="lActionPlanTaskID">The action plan task id</param>
        /// <returns>
        ///     Null if the task is not yet associated with a custom form,
        ///     otherwise the custom form entry id
        /// </returns>
        public int? GetCustomFormEntryID(int lActionPlanTaskID)
        {
            // First throws when no task has this id, so null comes back only for an existing task
            // with no entry id.
            return MP5DB.tblActionPlanTasks.Where(task => task.lActionPlanTaskID == lActionPlanTaskID)
                .Select(task => task.lCustomFormEntryID).First();
        }

        public void UpdateActionPlanTask(int lActionPlanTaskID, int lSubmissionId, bool updateTaskStatus, int chkRaiseType)
        {
            tblActionPlanTask actionPlanTask = MP5DB.tblActionPlanTasks.Where(t => t.lActionPlanTaskID == lActionPlanTaskID).First();
            // Every task in the same plan with the same custom form, including this task, gets the
            // submission id. The query is enumerated here, so the tracked entities are changed.
            IEnumerable<tblActionPlanTask> actionPlaTasknanTasks = MP5DB.tblActionPlanTasks.Where(t => t.lActionPlanID == actionPlanTask.lActionPlanID).Where(t => t.lCustomFormID == actionPlanTask.lCustomFormID);
            foreach (var task in actionPlaTasknanTasks)
            {
                task.lCustomFormEntryID = lSubmissionId;
            }
            if (updateTaskStatus)
            {
                //Update the Task Status if it is schedule 6
                Guid myGuid = new Guid("4CC17649-A036-4E2B-BFE0-BF51CA3B5FAF");
                // Statuses change only when the task's custom form carries the Schedule 6 GUID.
                tblCustomForm customForm = MP5DB.tblCustomForms.Where(t => t.lCustomFormID == actionPlanTask.lCustomFormID && t.GUID == myGuid).FirstOrDefault();
                if (customForm != null)
                {
                    UpdateSchedule6Status(actionPlanTask, chkRaiseType);
                }
            }

            // Commits the entry id changes and any status changes made above.
            MP5DB.SaveChanges();
        }

        private void UpdateSchedule6Status(tblActionPlanTask task, int chkRaiseType)
        {
            int intLActionPlanId = task.lActionPlanID;
            // The Part A task is found by its name within the same action plan. First throws if
            // the plan has no such task.
            tblActionPlanTask partATask = MP5DB.tblActionPlanTasks.Where(t => t.lActionPlanID == intLActionPlanId && t.sNameTask == "Part A").First();
            // Raise type 2 closes Part A only, and raise type 3 closes both parts. Any other value
            // changes no status.
            if (chkRaiseType == 2 && partATask != null)
            {
                UpdateActionPlanTaskStatus(
                    Convert.ToInt32(partATask.lActionPlanTaskID),
                    ActionPlanTaskStatus.Closed);
            }
            if (chkRaiseType == 3)
            {
                tblActionPlanTask partBTask = MP5DB.tblActionPlanTasks.Where(t => t.lActionPlanID == intLActionPlanId && t.sNameTask == "Part B").First();
                if (partATask != null)
                {
                    UpdateActionPlanTaskStatus(
                        Convert.ToInt32(partATask.lActionPlanTaskID),
                        ActionPlanTaskStatus.Closed);
                }
                if (partBTask != null)
                {
                    UpdateActionPlanTaskStatus(
                        Convert.ToInt32(partBTask.lActionPlanTaskID),
                        ActionPlanTaskStatus.Closed);
                }
            }
        }

        public Schedule6Status GetSchedule6Status(int actionPlanID)
        {
            // Unsaved is kept unless a check below overrides it. Part B being Closed is checked
            // last, so it wins: Part A status id 3 with Part B Closed gives SubmittedPartB.
            Schedule6Status scheduleStatus = Schedule6Status.Unsaved;
            int partATaskStatus = MP5DB.tblActionPlanTasks
            .Where(t => t.lActionPlanID == actionPlanID && t.sNameTask == "Part A")
            .First().lActionPlanTaskStatusID;

            // Both lookups use First, so a plan missing either named task throws instead of
            // returning a status.
            ActionPlanTaskStatus partBTaskStatus = (ActionPlanTaskStatus)MP5DB.tblActionPlanTasks.Where(t => t.lActionPlanID == actionPlanID && t.sNameTask == "Part B").First().lActionPlanTaskStatusID;
            if (partATaskStatus == 3)
            {
                scheduleStatus = Schedule6Status.SubmittedPartA;
            }
            if (partBTaskStatus == ActionPlanTaskStatus.Closed)
            {
                scheduleStatus = Schedule6Status.SubmittedPartB;
            }
            return scheduleStatus;
        }
    }
}
