namespace RENBEBEX.BOL.Domain.Enums.Calculations;

/// <summary>
/// Values follow declaration order from zero, so inserting a type would shift every later stored
/// value.
/// </summary>
public enum CalculationType
{
    Generic,
    Aggregate,
    Specific,
    TranslationGrid,
    Custom,
    // The names the gateway and data repositories use; stored values unknown, numbered after the existing ones.
    DesktopDataExchange,
    None
}
