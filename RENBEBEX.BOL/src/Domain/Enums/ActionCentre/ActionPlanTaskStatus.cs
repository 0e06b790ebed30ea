namespace RENBEBEX.BOL.Domain.Enums.ActionCentre
{
  /// <summary>
  ///   Action plan task status.
  /// </summary>
  public enum ActionPlanTaskStatus
  {
    /// <summary>
    ///   No Status.
    /// </summary>
    None = 0,

    /// <summary>
    ///   Open.
    /// </summary>
    Open = 1,

    /// <summary>
    ///   In progress.
    /// </summary>
    InProgress = 2,

    /// <summary>
    ///   Closed.
    /// </summary>
    Closed = 3,

    /// <summary>
    ///   Open, with no task in progress yet (the name new tasks and the action plan mapping use).
    /// </summary>
    NotStarted = Open,
    // The names the gateway and data repositories use; stored values unknown, numbered after the existing ones.
    Unassigned = 4,
    Completed = 5
  }
}
