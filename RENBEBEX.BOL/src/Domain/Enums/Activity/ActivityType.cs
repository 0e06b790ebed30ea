namespace RENBEBEX.BOL.Domain.Enums.Activity
{
  /// <summary>
  /// Values are explicit, so reordering the members does not change the numbers.
  /// </summary>
  public enum ActivityType
  {
    LoggedInWeb = 0,

    LoggedInField = 1,

    LoggedInPassthrough = 2,

    LoggedInReporting = 3,

    // The names the web middleware logs sign-ins under; the pass-through one is LoggedInPassthrough.
    PassThroughLogin = LoggedInPassthrough,

    RoboticLogin = 4
  }
}
