/*
 * Reads and updates action plans, their tasks and the breaches linked to them through the MP5DB
 * context, including the two-part Schedule 6 form workflow. Schedule 6 handling hangs on one
 * custom form found by GUID. Its Part A and Part B tasks share one form entry, which
 * UpdateActionPlanTask writes onto both. UpdateSchedule6Status closes parts through
 * UpdateActionPlanTaskStatus, and GetSchedule6Status reads their states back. Setting any status
 * other than Closed on a Schedule 6 task clears submission dates in the stored form JSON.
 */
using RENBEBEX.BOL.ClientData.ActionCenter;
using RENBEBEX.BOL.ClientData.CustomForms;
using RENBEBEX.BOL.Domain.Enums.ActionCentre;
using RENBEBEX.BOL.Interfaces.Repositories.Data.ActionCentre;
using RENBEBEX.DAL.Entities;
using RENBEBEX.DAL.Entities.ActionCentre;
using RENBEBEX.DAL.Entities.CustomForms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using ActionPlanTaskStatus = RENBEBEX.BOL.Domain.Enums.ActionCentre.ActionPlanTaskStatus;

namespace RENBEBEX.DAL.Repositories.ActionCentre
{
    public class ActionCentreRepository : baseMP5DBRepository, IActionCentreRepository
    {
        /// <summary>
        /// GUID of the custom form treated as Schedule 6; tasks whose lCustomFormID matches that
        /// form get the extra handling below.
        /// </summary>
        private static Guid _schedule6Guid = new Guid("4CC17649-A036-4E2B-BFE0-BF51CA3B5FAF");

        public tblActionPlan GetActionPlanFromTask(int lActionPlanTaskID)
        {
            return MP5DB.tblActionPlanTasks
                    .Where(t => t.lActionPlanTaskID == lActionPlanTaskID)
                    .Select(t => t.tblActionPlan).FirstOrDefault();
        }

        public List<ActionCenterBreach> GetBreachesForActionPlan(int lActionPlanID)
        {
            // Passes the current UI culture name so the procedure can return culture-specific
            // text.
            return MP5DB.GetBreachesForActionPlan(lActionPlanID, Thread.CurrentThread.CurrentUICulture.Name)
                                .Select(b => new ActionCenterBreach(b)).ToList();
        }

        public IList<ActionCenterBreach> GetBreachesForPreceeding24Months(int lActionPlanTaskID)
        {
            return MP5DB.usp_ActionCentre_BreachesForActionPlanSitesLast24Month(lActionPlanTaskID, Thread.CurrentThread.CurrentUICulture.Name).Select(b => new ActionCenterBreach(b)).ToList();
        }

        public void UpdateActionPlanTaskStatus(int taskID, ActionPlanTaskStatus statusID)
        {
            // A missing task is not an error: the save still runs, and the Schedule 6 branch is
            // skipped because it requires task to be non-null.
            var task = MP5DB.tblActionPlanTasks.FirstOrDefault(x => x.lActionPlanTaskID == taskID);
            if (task != null)
            {
                task.lActionPlanTaskStatusID = (int)statusID;
            }
            MP5DB.SaveChanges();

            // Closing skips this branch, so the Part B mirroring and date clearing happen only
            // when a task is set to a status other than Closed.
            if (statusID != ActionPlanTaskStatus.Closed)
            {
                var schedule6 = MP5DB.tblCustomForms.FirstOrDefault(x => x.GUID == _schedule6Guid);
                if (schedule6 != null && task != null && task.lCustomFormID != null && task.lCustomFormID == schedule6.lCustomFormID && task.lCustomFormEntryID != null)
                {
                    // Takes the first other task in the same plan. That task is mirrored only if
                    // its name is exactly "Part B", so reopening Part A carries over to Part B.
                    var partBTask = MP5DB.tblActionPlanTasks.FirstOrDefault(x => x.lActionPlanID == task.lActionPlanID && x.lActionPlanTaskID != taskID);
                    if (partBTask != null && partBTask.sNameTask == "Part B")
                    {
                        partBTask.lActionPlanTaskStatusID = (int)statusID;
                    }

                    var schedule6Form = MP5DB.Schedule6CustomForms.FirstOrDefault(x => x.lCustomFormDataTableID == task.lCustomFormEntryID);
                    if (schedule6Form != null)
                    {
                        // Matches a submissiondate string of exactly 24 characters. Dates of any
                        // other length, or already null, are left unchanged.
                        var submittedDatePattern = "\"submissiondate\":\".{24}\"";
                        var replaceWith = "\"submissiondate\":null";
                        if (task.sNameTask == "Part B")
                        {
                            // For Part B the match must be followed by the closing "}]", so only a
                            // date that ends the last object of an array is nulled. For Part A,
                            // every 24-character date in the JSON is nulled.
                            submittedDatePattern += @"}]";
                            replaceWith += @"}]";
                        }
                        schedule6Form.sJSON = Regex.Replace(schedule6Form.sJSON, submittedDatePattern, replaceWith);
                        MP5DB.SaveChanges();
                    }
                }
            }
        }

        public string GetPermitNumber(int dbID, int actionPlanID)
        {
            // Example: permits "A", "A" give one distinct value, so the result is "A". Permits
            // "A", "B", or "A" and null, give two distinct values and the result is
            // "MULTIPLESITES".
            List<string> uniquePermits = GetBreachesForActionPlan(actionPlanID).Select(breach => breach.sPermitNumber).Distinct().ToList();
            string sPermitNumber = string.Empty;

            if (uniquePermits.Count == 1)
            {
                sPermitNumber = uniquePermits.ElementAt(0) ?? string.Empty;
            }
            else if (uniquePermits.Count > 1)
            {
                sPermitNumber = "MULTIPLESITES";
            }

            // Covers no breaches and a single permit that was null or empty.
            if (sPermitNumber.Length == 0)
            {
                sPermitNumber = "NOPERMIT";
            }
            return sPermitNumber;
        }

        public int? GetCustomFormEntryID(int lActionPlanTaskID)
        {
            // First throws when the task does not exist. It returns null when the task has no form
            // entry yet.
            return MP5DB.tblActionPlanTasks.Where(task => task.lActionPlanTaskID == lActionPlanTaskID).Select(task => task.lCustomFormEntryID).First();
        }

        public void UpdateActionPlanTask(int lActionPlanTaskID, int lSubmissionId, bool updateTaskStatus, int chkRaiseType)
        {
            var oTask = MP5DB.tblActionPlanTasks.Where(t => t.lActionPlanTaskID == lActionPlanTaskID).First();
            // Writes the submission ID to every task in the plan that uses the same form,
            // including the task itself. This lets Part A and Part B share one entry.
            foreach (var item in MP5DB.tblActionPlanTasks.Where(t => t.lActionPlanID == oTask.lActionPlanID).Where(t => t.lCustomFormID == oTask.lCustomFormID))
            {
                item.lCustomFormEntryID = lSubmissionId;
            }

            if (updateTaskStatus)
            {
                var myGuid = new Guid("4CC17649-A036-4E2B-BFE0-BF51CA3B5FAF");
                // Null when the task's form is not Schedule 6, so the status update is skipped.
                var schedule6 = MP5DB.tblCustomForms.Where(t => t.lCustomFormID == oTask.lCustomFormID && t.GUID == myGuid).FirstOrDefault();
                if (schedule6 != null)
                {
                    // UpdateActionPlanTaskStatus calls SaveChanges, so the entry IDs set above are
                    // saved there as well as at the end.
                    UpdateSchedule6Status(oTask, chkRaiseType);
                }
            }

            MP5DB.SaveChanges();
        }

        private void UpdateSchedule6Status(tblActionPlanTask task, int chkRaiseType)
        {
            var lActionPlanID = task.lActionPlanID;
            // First throws if the plan has no task named "Part A", even when chkRaiseType needs no
            // status change.
            var partATask = MP5DB.tblActionPlanTasks.Where(t => t.lActionPlanID == lActionPlanID).Where(t => t.sNameTask == "Part A").First();

            // chkRaiseType 2 closes Part A only, 3 closes both parts, and any other value changes
            // nothing. Closing never clears submission dates.
            if (chkRaiseType == 2 && partATask != null)
            {
                UpdateActionPlanTaskStatus(Convert.ToInt32(partATask.lActionPlanTaskID), ActionPlanTaskStatus.Closed);
            }

            if (chkRaiseType == 3)
            {
                var partBTask = MP5DB.tblActionPlanTasks.Where(t => t.lActionPlanID == lActionPlanID).Where(t => t.sNameTask == "Part B").First();
                if (partATask != null)
                {
                    UpdateActionPlanTaskStatus(Convert.ToInt32(partATask.lActionPlanTaskID), ActionPlanTaskStatus.Closed);
                }
                if (partBTask != null)
                {
                    UpdateActionPlanTaskStatus(Convert.ToInt32(partBTask.lActionPlanTaskID), ActionPlanTaskStatus.Closed);
                }
            }
        }

        /// <summary>
        /// Part B complete outranks Part A complete; otherwise the status stays Unsaved. Throws when
        /// either part is missing.
        /// </summary>
        public Schedule6Status GetSchedule6Status(int actionPlanID)
        {

            Schedule6Status result = Schedule6Status.Unsaved;
            var partA = MP5DB.tblActionPlanTasks.Where(t => t.lActionPlanID == actionPlanID).Where(t => t.sNameTask == "Part A").First();
            var partB = MP5DB.tblActionPlanTasks.Where(t => t.lActionPlanID == actionPlanID).Where(t => t.sNameTask == "Part B").First();
            var partAStatus = partA.lActionPlanTaskStatusID;
            var partBStatus = (ActionPlanTaskStatus)partB.lActionPlanTaskStatusID;
            if (partAStatus == (int)ActionPlanTaskStatus.Closed) { result = Schedule6Status.SubmittedPartA; }
            if (partBStatus == ActionPlanTaskStatus.Closed) { result = Schedule6Status.SubmittedPartB; }
            return result;
        }
    }
}
