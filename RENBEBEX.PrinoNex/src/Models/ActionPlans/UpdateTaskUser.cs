/*
 * Assignee change for one task; userID may be null.
 */
namespace RENBEBEX.PrinoNex.Models.ActionPlans
{
    public class UpdateTaskUser
    {
        public int taskID { get; set; }
        public int? userID { get; set; }
    }
}
