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
    None = 1006
}
