/*
 * Kinds of cell value: text, number, date and time forms, or percentage.
 */
namespace RENBEBEX.BOL.Domain.Enums.Exports;

public enum CellValueType
{
    Text,
    Numeric,
    DateTime,
    Percentage,
    Date,
    Time
}
