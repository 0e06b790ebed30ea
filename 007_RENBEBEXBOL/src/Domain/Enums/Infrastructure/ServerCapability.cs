namespace RENBEBEX.BOL.Domain.Enums.Infrastructure;

/// <summary>
/// The only value is 1, so zero is not a defined capability.
/// </summary>
public enum ServerCapability
{
    Excel = 1
}
