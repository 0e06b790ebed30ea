/*
 * One action plan row for a grid, with its type, status, task progress, site, assigned user and
 * task list.
 */
using System;
using System.Collections.Generic;

namespace RENBEBEX.BOL.ClientData.ActionCenter
{
    public class ActionPlanForGrid
    {
        public int lActionPlanID { get; set; }
        public string sActionPlanName { get; set; }
        public int lActionPlanTypeID { get; set; }
        public string sActionPlanType { get; set; }
        /// <summary>
        /// lTasksComplete counts finished tasks out of lTasksTotal; 2 and 5 would read as 2 of 5.
        /// </summary>
        public int lTasksComplete { get; set; }
        public int lTasksTotal { get; set; }
        public int lActionPlanStatusID { get; set; }
        public string sActionPlanStatus { get; set; }
        /// <summary>
        /// These flags are nullable, so null is a third state, separate from false.
        /// </summary>
        public Nullable<bool> isOverdue { get; set; }
        public Nullable<bool> youHaveATaskToday { get; set; }
        public string SiteName { get; set; }
        public ActionPlanUser AssignedUser { get; set; }
        public bool IsNonDataBound { get; set; }
        public List<ActionPlanTask> Tasks { get; set; }
        public bool bDeleted { get; set; }
    }
}
