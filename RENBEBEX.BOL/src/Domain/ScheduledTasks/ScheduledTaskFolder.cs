/*
 * Named folder holding a list of scheduled task items, starting empty.
 */
namespace RENBEBEX.BOL.Domain.ScheduledTasks;

public class ScheduledTaskFolder
{
    public int Id { get; set; }

    public string? Name { get; set; }

    public ICollection<ScheduledTaskFolderItem> ScheduledTasks { get; } = new List<ScheduledTaskFolderItem>();
}
