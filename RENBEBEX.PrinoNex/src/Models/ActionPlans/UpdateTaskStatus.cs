/*
 * Status change for one task, with the new status given as the ActionPlanTaskStatus enum.
 */
using RENBEBEX.BOL.ClientData.ActionCenter;

namespace RENBEBEX.PrinoNex.Models.ActionPlans
{
    public class UpdateTaskStatus
    {
        public int taskID { get; set; }
        public ActionPlanTaskStatus statusID { get; set; }
    }
}
