/*
 * Holds lOrder, a byte yCalcType and lCalcAggId: the same members as CalculationOrderResult, minus
 * its name.
 */
namespace RENBEBEX.DAL.Results.Calculations;

public class FindCalculationOrderResult
{
    public int lOrder { get; set; }
    public byte yCalcType { get; set; }
    public int lCalcAggId { get; set; }
}
