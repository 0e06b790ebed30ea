/*
 * Groups a sequence of ScheduleTask entries under a folder id and name.
 */
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.ScheduleTask
{
    public class ScheduledTasksFolder
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public IEnumerable<ScheduleTask> ScheduledTasks { get; set; }
    }
}
