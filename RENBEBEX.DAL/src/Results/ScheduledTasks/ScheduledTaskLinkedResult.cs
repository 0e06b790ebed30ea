/*
 * Extends ScheduledTaskResult with every field it has plus IsLinked, an int rather than a bool.
 */
namespace RENBEBEX.DAL.Results.ScheduledTasks
{
    public class ScheduledTaskLinkedResult : ScheduledTaskResult
    {
        public int IsLinked { get; set; }
    }
}
