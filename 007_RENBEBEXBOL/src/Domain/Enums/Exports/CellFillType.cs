namespace RENBEBEX.BOL.Domain.Enums.Exports;

/// <summary>
/// Implicit values from zero; None is the default fill.
/// </summary>
public enum CellFillType
{
    None,
    Grey,
    Yellow,
    Disabled
}
