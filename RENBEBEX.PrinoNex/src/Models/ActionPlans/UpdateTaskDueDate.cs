/*
 * Due-date change for one task, with the date as text plus a culture string.
 */
namespace RENBEBEX.PrinoNex.Models.ActionPlans
{
    public class UpdateTaskDueDate
    {
        public string dateValue { get; set; }
        public int taskID { get; set; }
        public string culture { get; set; }
    }
}
