/*
 * Holds one grid cell's nullable value together with a CellValueError.
 */
using RENBEBEX.BOL.Domain.Enums.Calculations;

namespace RENBEBEX.BOL.Domain.Calculations;

public class FactorGridCell
{
    public double? CellValue { get; set; }

    public CellValueError Error { get; set; }
}
