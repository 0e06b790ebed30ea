/*
 * Pairs a calculation id with a source id and name; sName has no initializer and is null until
 * set.
 */
namespace RENBEBEX.DAL.Results.Calculations;

public class CalculationDataSourceResult
{
    public int lCalcId { get; set; }
    public int lSourceId { get; set; }
    public string sName { get; set; }
}
