namespace RENBEBEX.BOL.Domain.Enums.Security;

/// <summary>
/// Values start at 1000; None is 1006, so zero is not a defined package.
/// </summary>
public enum PackageCode
{
    MPDesktopPassthrough = 1000,
    Premium = 1001,
    Professional = 1002,
    Standard = 1003,
    None = 1006,
    // The names the web app (005) checks; stored values unknown, numbered after the existing ones. A package is held only where the licence data holds its code.
    AccountLockedOut = 1007,
    Administration = 1008,
    Default = 1009,
    Desktop = 1010,
    Legacy = 1011,
    MPAdministration = 1012,
    ManualLabConnections = 1013,
    MapperStandard = 1014,
    Masterplan = 1015,
    NoPackage = 1016,
    PrinoNex = 1017,
    SafetyPro = 1018
}
