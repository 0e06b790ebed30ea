namespace RENBEBEX.BOL.Domain.Enums.Exports;

/// <summary>
/// Implicit values from zero; Standard is the default grouping.
/// </summary>
public enum ExportGrouping
{
    Standard,
    Custom,
    TableBuilder
}
