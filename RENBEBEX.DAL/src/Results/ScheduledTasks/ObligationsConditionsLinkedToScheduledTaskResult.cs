/*
 * Carries a single condition id as a non-nullable int.
 */
namespace RENBEBEX.DAL.Results.ScheduledTasks
{
    public class ObligationsConditionsLinkedToScheduledTaskResult
    {
        public int lConditionID { get; set; }
    }
}
