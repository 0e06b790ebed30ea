namespace RENBEBEX.BOL.Domain.Enums.ActionCentre
{
  /// <summary>
  ///   Create action plan return status.
  /// </summary>
  public enum CreateActionPlanReturnStatus
  {
    /// <summary>
    ///   Existing entry found.
    /// </summary>
    ExistingEntryFound = 0,

    /// <summary>
    ///   Duplicated value.
    /// </summary>
    DuplicatedValue = 1,

    /// <summary>
    ///   Success!
    /// </summary>
    Success = 2
  }
}
