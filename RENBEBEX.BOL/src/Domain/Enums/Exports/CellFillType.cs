namespace RENBEBEX.BOL.Domain.Enums.Exports;

/// <summary>
/// Implicit values from zero; None is the default fill.
/// </summary>
public enum CellFillType
{
    None,
    Grey,
    Yellow,
    Disabled,
    // The fills the web app's spreadsheet managers name: header cells, editable and locked cells; numbered after the existing ones.
    HeaderText,
    Colour,
    Password
}
