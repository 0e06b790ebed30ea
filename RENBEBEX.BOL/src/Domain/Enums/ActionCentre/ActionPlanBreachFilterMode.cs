namespace RENBEBEX.BOL.Domain.Enums.ActionCentre
{
  /// <summary>
  ///   Action plan breach filter mode.
  /// </summary>
  public enum ActionPlanBreachFilterMode
  {
    /// <summary>
    ///   Normal mode.
    /// </summary>
    NormalMode = 0,

    /// <summary>
    ///   Ignored mode.
    /// </summary>
    IgnoredMode,
    // The names the gateway and data repositories use; stored values unknown, numbered after the existing ones.
    AllBreaches
  }
}
