/*
 * Handles data access for action plans and for the sample point/variable ignore list, all through
 * the shared MP5DB context. Plan reads return entities or projections, while Delete and Restore
 * toggle the bDeleted flag rather than removing rows. The ignore-list methods map each data point
 * ID to its sample point and variable, queue changes to tblActionPlanAutoAction rows, and write
 * them with one SaveChanges at the end, so nothing reaches the database until the whole loop has
 * run.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.ClientData.ActionCenter;
using RENBEBEX.DAL;
using System;
using System.Linq;
using RENBEBEX.BOL.Interfaces;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.BOL.EF_Repositories
{
    public partial class ActionCentreRepository : baseMP5DBRepository, IActionCentreRepository, IActionPlanTypeRepository
    {
        /// <summary>
        /// Returns undeleted plans whose type is not a site plan, ordered by name. Each plan's
        /// status comes from its tasks: 3 if any task has status 3, else 2 if any has status 2,
        /// else 1. Plans with status 3 are dropped. For example, tasks with statuses 1 and 2 give
        /// 2, so that plan is kept, and a plan with no tasks gets 1 and is also kept.
        /// </summary>
        public List<tblActionPlan> GetAllOpenOrInProgressBreachActionPlansOrdered()
        {
            // The first ToList runs the query in the database, so the status filter and the
            // projection into new tblActionPlan objects run in memory. Those objects carry only
            // the ID and name.
            return MP5DB.tblActionPlans.Where(x => !x.bDeleted && !x.tblActionPlanType.bIsSitePlan).OrderBy(x => x.sName).Select(x => new ActionPlanForGrid
            {
                lActionPlanID = x.lActionPlanID,
                sActionPlanName = x.sName,
                lActionPlanStatusID = (MP5DB.tblActionPlanTasks.Any(y => y.lActionPlanID == x.lActionPlanID && y.lActionPlanTaskStatusID == 3) ? 3 :
                                         (MP5DB.tblActionPlanTasks.Any(y => y.lActionPlanID == x.lActionPlanID && y.lActionPlanTaskStatusID == 2) ? 2 : 1)),
                lActionPlanTypeID = x.lActionPlanTypeID
            }).ToList().Where(x => x.lActionPlanStatusID != 3).Select(x => new tblActionPlan
            {
                sName = x.sActionPlanName,
                lActionPlanID = x.lActionPlanID
            }).ToList();
        }

        public List<tblActionPlanTaskStatu> GetActionPlanTaskStatuses()
        {
            // Ordering by ID gives callers a stable sequence.
            return MP5DB.tblActionPlanTaskStatus.OrderBy(x => x.lActionPlanTaskStatusID).ToList();
        }

        public tblActionPlan GetActionPlan(int lActionPlanID)
        {
            // Returns null for an unknown ID, and returns deleted plans as well.
            return MP5DB.tblActionPlans.Where(x => x.lActionPlanID == lActionPlanID).FirstOrDefault();
        }

        /// <summary>
        /// This is a soft delete. An unknown ID is ignored and nothing is saved.
        /// </summary>
        public void Delete(int lActionPlanID)
        {
            tblActionPlan plan = MP5DB.tblActionPlans.Where(x => x.lActionPlanID == lActionPlanID).FirstOrDefault();
            if(plan!=null)
            {
                plan.bDeleted = true;
                MP5DB.SaveChanges();
            }
        }

        /// <summary>
        /// Reverses Delete by clearing the flag. An unknown ID does nothing.
        /// </summary>
        public void Restore(int lActionPlanID)
        {
            tblActionPlan plan = MP5DB.tblActionPlans.Where(x => x.lActionPlanID == lActionPlanID).FirstOrDefault();
            if (plan != null)
            {
                plan.bDeleted = false;
                MP5DB.SaveChanges();
            }
        }

        public tblActionPlan GetActionPlanFromTask(int lActionPlanTaskID)
        {
            // Returns null if no task has the ID.
            return MP5DB.tblActionPlanTasks.Where(t => t.lActionPlanTaskID == lActionPlanTaskID).Select(t => t.tblActionPlan).FirstOrDefault();
        }

        public List<tblActionPlanTask> GetTasksForActionPlan(int lActionPlanID)
        {
            // Tasks come back in lOrder sequence with the user, status, type task and custom form
            // navigations loaded eagerly.
            return MP5DB.tblActionPlanTasks.Where(task => task.lActionPlanID == lActionPlanID).OrderBy(task => task.lOrder).Include("tblUser").Include("tblActionPlanTaskStatu").Include("tblActionPlanTypeTask").Include("tblCustomForm").ToList();
        }

        public List<ActionCenterBreach> GetBreachesForActionPlan(int lActionPlanID)
        {
            // Passes the current UI culture name to the stored procedure together with the plan
            // ID, and wraps each result row in an ActionCenterBreach.
            return MP5DB.usp_ActionCentre_BreachesForActionPlan(lActionPlanID, System.Threading.Thread.CurrentThread.CurrentUICulture.Name).Select(b => new ActionCenterBreach(b)).ToList();
        }

        public IList<ActionCenterBreach> GetBreachesForPreceeding24Months(int lActionPlanTaskID)
        {
            // Takes a task ID, not a plan ID, and passes it to the procedure with the current UI
            // culture name.
            return MP5DB.usp_ActionCentre_BreachesForActionPlanSitesLast24Month(lActionPlanTaskID, System.Threading.Thread.CurrentThread.CurrentUICulture.Name).Select(b => new ActionCenterBreach(b)).ToList();
        }

        public void AddToIgnoreList(System.Collections.Generic.List<long> dataPointIDs)
        {
            // Loads all the data rows in one query. An ID with no matching row leaves
            // currentDataPoint null, and the next line then throws.
            var dataPoints = MP5DB.tblDatas.Where(d => dataPointIDs.Contains(d.lDataID)).ToList();
            foreach (int dataID in dataPointIDs)
            {
                tblData currentDataPoint = dataPoints.Where(d => d.lDataID == dataID).FirstOrDefault();
                int samplePointID = Convert.ToInt32(currentDataPoint.lSamplePointID);
                int variableID = Convert.ToInt32(currentDataPoint.lVariableID);
                // If a non-ignored auto action exists for this pair, only the first one is
                // switched to ignored and its start time reset to now.
                if (MP5DB.tblActionPlanAutoActions.Any(x => x.lSamplePointID == samplePointID && x.lVariableID == variableID && x.bIgnore == false))
                {
                    //update a non-ignored auto action on this sample point / variable to be an ignored one.
                    var autoAction = MP5DB.tblActionPlanAutoActions.Where(d => d.lVariableID == variableID && d.lSamplePointID == samplePointID && d.bIgnore == false).First();
                    autoAction.bIgnore = true;
                    autoAction.dtStart = DateTime.Now;
                }
                else if (!MP5DB.tblActionPlanAutoActions.Any(x => x.lSamplePointID == samplePointID && x.lVariableID == variableID && x.bIgnore == true)
                    && !MP5DB.tblActionPlanAutoActions.Local.Any(x => x.lSamplePointID == samplePointID && x.lVariableID == variableID && x.bIgnore == true))
                {
                    // Otherwise a new ignored row is added, but only if no ignored row exists in
                    // the database or among entities already added in this batch. The Local check
                    // stops two data points with the same pair from each adding a row before
                    // SaveChanges.
                    tblActionPlanAutoAction autoAction = new tblActionPlanAutoAction()
                    {
                        bIgnore = true,
                        lVariableID = variableID,
                        lSamplePointID = samplePointID, 
                        dtStart = DateTime.Now
                    };
                    MP5DB.tblActionPlanAutoActions.Add(autoAction);
                }

            }
            // One save commits every change the loop queued.
            MP5DB.SaveChanges();
        }

        public void RemoveFromIgnoreList(System.Collections.Generic.List<long> dataPointIDs)
        {
            var dataPoints = MP5DB.tblDatas.Where(d => dataPointIDs.Contains(d.lDataID)).ToList();
            foreach (int dataID in dataPointIDs)
            {
                tblData currentDataPoint = dataPoints.Where(d => d.lDataID == dataID).FirstOrDefault();
                int samplePointID = Convert.ToInt32(currentDataPoint.lSamplePointID);
                int variableID = Convert.ToInt32(currentDataPoint.lVariableID);
                // Only the first ignored row for the pair is removed. Pairs with no ignored row
                // are skipped.
                if (MP5DB.tblActionPlanAutoActions.Any(x => x.lSamplePointID == samplePointID && x.lVariableID == variableID && x.bIgnore == true))
                {
                    var autoAction = MP5DB.tblActionPlanAutoActions.Where(d => d.lVariableID == variableID && d.lSamplePointID == samplePointID && d.bIgnore == true).First();
                    MP5DB.tblActionPlanAutoActions.Remove(autoAction);
                }
            }
            // Commits all the removals together.
            MP5DB.SaveChanges();
        }
    }
}
