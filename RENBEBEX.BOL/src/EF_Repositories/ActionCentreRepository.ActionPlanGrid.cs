/*
 * Builds the rows for an action plan grid as one LINQ projection over MP5DB, so task counts, a
 * derived status, overdue and due-today flags, and an assigned user are all worked out per plan
 * within the query. When sites are selected, that query is swapped for one that joins plans to
 * their sites, keeps only plans at those sites and also fills SiteName. Both queries sort by plan
 * name and apply no bDeleted filter, so deleted plans come back carrying their flag. Nothing runs
 * against the database until the final ToList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.BOL.ClientData.ActionCenter;
using RENBEBEX.BOL.Interfaces;

namespace RENBEBEX.BOL.EF_Repositories
{
    public partial class ActionCentreRepository : baseMP5DBRepository, IActionCentreRepository, IActionPlanTypeRepository
    {
        /// <summary>
        /// Status rule for both branches: if the total task count equals the count at status 3, the
        /// plan is "Complete"/3; otherwise any task at status 2 makes it "InProgress"/2, else
        /// "Open"/1. For example, 5 tasks with 2 at status 3 and 1 at status 2 give InProgress/2. A
        /// plan with no tasks gives 0 == 0, so it shows as Complete. AssignedUser is taken from
        /// whichever task FirstOrDefault returns for the plan, with no ordering, and its name is
        /// looked up in tblUsers by that ID.
        /// </summary>
        public List<ActionPlanForGrid> GetAllActionPlans(List<int>? selectedSites)
        {
            // Captured once, in local time, so every row's overdue and due-today checks compare
            // against the same instant. A task is overdue if it is due before this instant but not
            // on today's calendar date. For example, at 14:00 a task due at 09:00 today is not
            // overdue but sets youHaveATaskToday, while one due at 23:00 yesterday is overdue.
            // Tasks with no due date fail both checks.
            var todayDate = DateTime.Now;

            // Get All Action Plans
            var data = MP5DB.tblActionPlans.OrderBy(x => x.sName)
                .Select(x => new ActionPlanForGrid
                {
                    AssignedUser = new ActionPlanUser()
                    {
                        lUserID = MP5DB.tblActionPlanTasks.Where(a1 => a1.lActionPlanID == x.lActionPlanID).FirstOrDefault().lUserID,
                        sUserName = MP5DB.tblUsers.Where(d => d.lUserID == MP5DB.tblActionPlanTasks.Where(a1 => a1.lActionPlanID == x.lActionPlanID).FirstOrDefault().lUserID).FirstOrDefault().sName,
                    },
                    lActionPlanID = x.lActionPlanID,
                    sActionPlanName = x.sName,
                    lTasksTotal = MP5DB.tblActionPlanTasks.Where(y => y.lActionPlanID == x.lActionPlanID).Count(),
                    lTasksComplete = MP5DB.tblActionPlanTasks.Where(y => y.lActionPlanID == x.lActionPlanID && y.lActionPlanTaskStatusID == 3).Count(),
                    sActionPlanStatus = MP5DB.tblActionPlanTasks.Where(y => y.lActionPlanID == x.lActionPlanID).Count() ==
                        MP5DB.tblActionPlanTasks.Where(y => y.lActionPlanID == x.lActionPlanID && y.lActionPlanTaskStatusID == 3).Count() ? "Complete"
                        : MP5DB.tblActionPlanTasks.Where(y => y.lActionPlanID == x.lActionPlanID && y.lActionPlanTaskStatusID == 2).Any() ? "InProgress" : "Open",
                    lActionPlanStatusID = MP5DB.tblActionPlanTasks.Where(y => y.lActionPlanID == x.lActionPlanID).Count() ==
                        MP5DB.tblActionPlanTasks.Where(y => y.lActionPlanID == x.lActionPlanID && y.lActionPlanTaskStatusID == 3).Count() ? 3
                        : MP5DB.tblActionPlanTasks.Where(y => y.lActionPlanID == x.lActionPlanID && y.lActionPlanTaskStatusID == 2).Any() ? 2 : 1,
                    lActionPlanTypeID = x.lActionPlanTypeID,
                    IsNonDataBound = MP5DB.tblActionPlanTypes.Where(y => y.lActionPlanTypeID == x.lActionPlanTypeID && y.bIsSitePlan).Any(),
                    isOverdue = MP5DB.tblActionPlanTasks.Where(y => y.lActionPlanID == x.lActionPlanID
                        && y.dtDateDue < todayDate
                        && !(y.dtDateDue.HasValue
                        && (y.dtDateDue.Value.Day == todayDate.Day)
                        && (y.dtDateDue.Value.Month == todayDate.Month)
                        && (y.dtDateDue.Value.Year == todayDate.Year))).AsEnumerable().Any() ? true : false,
                    youHaveATaskToday = MP5DB.tblActionPlanTasks.Where(y => y.lActionPlanID == x.lActionPlanID
                        && (y.dtDateDue.HasValue
                        && (y.dtDateDue.Value.Day == todayDate.Day)
                        && (y.dtDateDue.Value.Month == todayDate.Month)
                        && (y.dtDateDue.Value.Year == todayDate.Year))).AsEnumerable().Any() ? true : false,

                    bDeleted = x.bDeleted
                });

            // A null list makes the comparison false, just as an empty one does, so the unfiltered
            // query stands. Replacing data here costs no database call, because the first query
            // has not run yet.
            if (selectedSites?.Count > 0)
            {
                // Inner join: plans without a site ID, or whose site ID has no matching Sites row,
                // are dropped. Matching plans must also have lSiteID in selectedSites.
                data = MP5DB.tblActionPlans
                .Join
                (
                    MP5DB.Sites,
                    x => x.lSiteID,
                    site => site.lSiteID,
                    (x, site) => new { x, site }
                )
                .Where(x => x.x.lSiteID.HasValue && selectedSites.Contains(x.x.lSiteID.Value)).OrderBy(x => x.x.sName)
                .Select(x => new ActionPlanForGrid
                {
                    AssignedUser = new ActionPlanUser()
                    {
                        lUserID = MP5DB.tblActionPlanTasks.Where(a1 => a1.lActionPlanID == x.x.lActionPlanID).FirstOrDefault().lUserID,
                        sUserName = MP5DB.tblUsers.Where(d => d.lUserID == MP5DB.tblActionPlanTasks.Where(a1 => a1.lActionPlanID == x.x.lActionPlanID).FirstOrDefault().lUserID).FirstOrDefault().sName,
                    },
                    lActionPlanID = x.x.lActionPlanID,
                    sActionPlanName = x.x.sName,
                    SiteName = x.site.sLongName,
                    lTasksTotal = MP5DB.tblActionPlanTasks.Where(y => y.lActionPlanID == x.x.lActionPlanID).Count(),
                    lTasksComplete = MP5DB.tblActionPlanTasks.Where(y => y.lActionPlanID == x.x.lActionPlanID && y.lActionPlanTaskStatusID == 3).Count(),
                    sActionPlanStatus = MP5DB.tblActionPlanTasks.Where(y => y.lActionPlanID == x.x.lActionPlanID).Count() ==
                        MP5DB.tblActionPlanTasks.Where(y => y.lActionPlanID == x.x.lActionPlanID && y.lActionPlanTaskStatusID == 3).Count() ? "Complete"
                        : MP5DB.tblActionPlanTasks.Where(y => y.lActionPlanID == x.x.lActionPlanID && y.lActionPlanTaskStatusID == 2).Any() ? "InProgress" : "Open",
                    lActionPlanStatusID = MP5DB.tblActionPlanTasks.Where(y => y.lActionPlanID == x.x.lActionPlanID).Count() ==
                        MP5DB.tblActionPlanTasks.Where(y => y.lActionPlanID == x.x.lActionPlanID && y.lActionPlanTaskStatusID == 3).Count() ? 3
                        : MP5DB.tblActionPlanTasks.Where(y => y.lActionPlanID == x.x.lActionPlanID && y.lActionPlanTaskStatusID == 2).Any() ? 2 : 1,
                    lActionPlanTypeID = x.x.lActionPlanTypeID,
                    IsNonDataBound = MP5DB.tblActionPlanTypes.Where(y => y.lActionPlanTypeID == x.x.lActionPlanTypeID && y.bIsSitePlan).Any(),
                    isOverdue = MP5DB.tblActionPlanTasks.Where(y => y.lActionPlanID == x.x.lActionPlanID
                        && y.dtDateDue < todayDate
                        && !(y.dtDateDue.HasValue
                        && (y.dtDateDue.Value.Day == todayDate.Day)
                        && (y.dtDateDue.Value.Month == todayDate.Month)
                        && (y.dtDateDue.Value.Year == todayDate.Year))).AsEnumerable().Any() ? true : false,
                    youHaveATaskToday = MP5DB.tblActionPlanTasks.Where(y => y.lActionPlanID == x.x.lActionPlanID
                        && (y.dtDateDue.HasValue
                        && (y.dtDateDue.Value.Day == todayDate.Day)
                        && (y.dtDateDue.Value.Month == todayDate.Month)
                        && (y.dtDateDue.Value.Year == todayDate.Year))).AsEnumerable().Any() ? true : false,

                    bDeleted = x.x.bDeleted
                });
            }


            // Runs whichever query was kept and materialises the grid rows.
            return data.ToList();
        }
    }
}
