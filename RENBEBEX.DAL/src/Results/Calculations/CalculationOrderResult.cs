/*
 * Holds one ordered entry: lOrder, a byte yCalcType, the lCalcAggId id and a name that defaults to
 * empty.
 */
namespace RENBEBEX.DAL.Results.Calculations;

public class CalculationOrderResult
{
    public int lOrder { get; set; }
    public byte yCalcType { get; set; }
    public int lCalcAggId { get; set; }
    public string sCalcName { get; set; } = string.Empty;
}
