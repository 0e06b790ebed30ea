namespace RENBEBEX.PrinoNex.Models.Requests.ScheduledTasks;

/// <summary>
/// Folder with its id/text items.
/// </summary>
public class ScheduledTasksFolderRequest
{
    public int Id { get; set; }

    /// <summary>
    /// Gets or sets the folder description.
    /// </summary>
    public string? Name { get; set; }

    /// <summary>
    /// Get-only and starts empty, so binding adds items in place and it is never null.
    /// </summary>
    public IEnumerable<KeyValuePair<int, string>> Items { get; } = [];
}
