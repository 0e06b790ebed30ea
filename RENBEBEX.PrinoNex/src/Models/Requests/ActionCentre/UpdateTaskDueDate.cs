/*
 * Carries a task id and a due date kept as a string, plus a culture string.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.ActionCentre
{
    public class UpdateTaskDueDate
    {
        public string dateValue { get; set; }

        public int taskID { get; set; }

        public string culture { get; set; }
    }
}
