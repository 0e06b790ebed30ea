using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.ScheduledTasks;

namespace RENBEBEX.PrinoNex.Models.Requests.ScheduledTasks;

/// <summary>
/// The available filter(s) for the <see cref="ApplyTaskRecordFiltersModal"/> partial view.
/// </summary>
public class TaskRecordFilterRequest
{
    /// <summary>
    /// The selected date option.
    /// </summary>
    public TaskRecordDateFilterOption DateOption { get; set; }

    /// <summary>
    /// The chosen <see cref="DateTime"/> as end date for the query.
    /// </summary>
    public DateTime? To { get; set; }

    /// <summary>
    /// The chosen <see cref="DateTime"/> as start date for the query.
    /// </summary>
    public DateTime? From { get; set; }

    /// <summary>
    /// Whether to show only tracked task records.
    /// </summary>
    public bool ShowTrackedTasksOnly { get; set; }
}
