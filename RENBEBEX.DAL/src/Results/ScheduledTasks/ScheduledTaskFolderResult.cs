/*
 * Pairs a task folder id with its nullable folder name.
 */
namespace RENBEBEX.DAL.Results.ScheduledTasks
{
    public class ScheduledTaskFolderResult
    {
        public int lScheduledTaskFolderId { get; set; }
        public string? sFolder { get; set; }
    }
}
