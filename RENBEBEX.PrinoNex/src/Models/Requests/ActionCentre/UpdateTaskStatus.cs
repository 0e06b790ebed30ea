/*
 * Pairs a task id with an ActionPlanTaskStatus value.
 */
using RENBEBEX.BOL.Domain.Enums.ActionCentre;

namespace RENBEBEX.PrinoNex.Models.Requests.ActionCentre
{
    public class UpdateTaskStatus
    {
        public int taskID { get; set; }

        public ActionPlanTaskStatus statusID { get; set; }
    }
}
