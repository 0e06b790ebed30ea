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
    /// Settable and starts empty, so binding assigns the posted items and it defaults to empty.
    /// </summary>
    public IEnumerable<KeyValuePair<int, string>> Items { get; set; } = [];
}
