/*
 * Id and name of a scheduled task, flagged if it is linked.
 */
namespace RENBEBEX.BOL.Domain.ScheduledTasks
{
    public class ScheduledTaskFolderItem
    {
        public int Id { get; set; }
        public string? Name { get; set; }
        public bool IsLinked { get; set; }
    }
}
