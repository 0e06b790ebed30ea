/*
 * Carries edits to one scheduled-task record: a completion flag and time, a comment, attached
 * documents, an assignee, who completed it, and a required due date.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.ScheduledTasks;

public class SaveTaskRecordModel
{
    public int Id { get; set; }
    public bool IsTaskCompleted { get; set; }
    public DateTime? CompletedOn { get; set; }
    public string? Comment { get; set; }
    public IEnumerable<int>? DocumentIds { get; set; }
    public int? AssignedToId { get; set; }
    public int? CompletedById { get; set; }
    public DateTime DueDate { get; set; }
}
