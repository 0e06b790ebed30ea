/*
 * One action plan task, with its due and creation dates, status text, parent plan, assigned user
 * and an action link.
 */
using System;

namespace RENBEBEX.BOL.ClientData.ActionCenter
{
    public class ActionPlanTask
    {
        public int lTaskID { get; set; }
        public string sTaskName { get; set; }
        /// <summary>
        /// Both dates may be null.
        /// </summary>
        public DateTime? dtDueDate { get; set; }
        public DateTime? dtDateCreated { get; set; }
        public string sTaskStatus { get; set; }
        public int actionPlanID { get; set; }
        public string relatedActionPlanName { get; set; }

        public ActionPlanUser AssignedUser { get; set; }
        public string actionUrl { get; set; }
        public string actionUrlName { get; set; }
    }
}
