/*
 * Carries one result row pairing a scheduled task ID with its name.
 */
namespace RENBEBEX.DAL.SprocResults.ScheduleTasks
{
    public partial class GetLinkableScheduledTasksResult
    {
        public int lScheduledTaskID { get; set; }
        public string sTaskName { get; set; }
    }
}
