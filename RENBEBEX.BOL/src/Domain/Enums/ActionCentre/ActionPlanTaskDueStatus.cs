namespace RENBEBEX.BOL.Domain.Enums.ActionCentre
{
  /// <summary>
  ///   Action plan task "Filter by" status.
  /// </summary>
  public enum ActionPlanTaskDueStatus
  {
    /// <summary>
    ///   No Status.
    /// </summary>
    None = 0,

    /// <summary>
    ///   Next 24 Hours.
    /// </summary>
    Next24Hours,

    /// <summary>
    ///   Overdue.
    /// </summary>
    Overdue
  }
}
