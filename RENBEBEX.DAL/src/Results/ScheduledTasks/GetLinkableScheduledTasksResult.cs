/*
 * Pairs a scheduled task id with its nullable name.
 */
namespace RENBEBEX.DAL.Results.ScheduledTasks
{
    public class GetLinkableScheduledTasksResult
    {
        public int lScheduledTaskID { get; set; }
        public string? sTaskName { get; set; }
    }
}
