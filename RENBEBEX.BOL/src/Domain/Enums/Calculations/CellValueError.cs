/*
 * Error state of a cell value: none, or it must be numeric.
 */
namespace RENBEBEX.BOL.Domain.Enums.Calculations;

public enum CellValueError
{
    None,
    MustBeNumeric
}
