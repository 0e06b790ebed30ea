/*
 * Carries one task status value together with a list of task ids.
 */
using RENBEBEX.BOL.Domain.Enums.ActionCentre;
using System.Collections.Generic;

namespace RENBEBEX.BOL.ClientData.ActionCenter
{
    public class ActionPlanTasksStatus
    {
        public ActionPlanTaskStatus actionPlanTaskStatusID { get; set; }
        public List<int> taskIDs { get; set; }
    }
}
