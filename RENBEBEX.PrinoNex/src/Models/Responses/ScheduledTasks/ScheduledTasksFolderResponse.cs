/*
 * Describes a folder of scheduled tasks by id and name, with its items as
 * ScheduledTaskFolderItemResponse entries.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Responses.ScheduledTasks;

public class ScheduledTasksFolderResponse
{
    public int Id
    {
        get;
        set;
    }

    public string Name
    {
        get;
        set;
    }

    /// <summary>
    /// Starts as an empty list and cannot be reassigned; the IEnumerable type exposes no Add.
    /// </summary>
    public IEnumerable<ScheduledTaskFolderItemResponse> ScheduledTasks { get; } = new List<ScheduledTaskFolderItemResponse>();
}
