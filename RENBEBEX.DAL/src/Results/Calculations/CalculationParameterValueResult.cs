/*
 * Combines a custom calculation type parameter's definition (name, type, object type, required
 * flag and order) with its stored value for one calculation. The value-side members are all
 * nullable, so a definition with no stored value can still be represented, and each typed value
 * sits in its own column.
 */
namespace RENBEBEX.DAL.Results.Calculations;

public class CalculationParameterValueResult
{
    public int lCustomCalculationTypeParameterId { get; set; }
    public int lCustomCalculationTypeId { get; set; }
    public string sParameterName { get; set; }
    public int lParameterType { get; set; }
    public string sObjectType { get; set; }
    public bool bRequired { get; set; }
    public int lOrder { get; set; }
    public int? lCalcParameterValueId { get; set; }
    public int? lCalcID { get; set; }
    public string? sValue { get; set; }
    public int? lValue { get; set; }
    public double? dValue { get; set; }
    public DateTime? dtValue { get; set; }
    public bool? bValue { get; set; }
    public int? lObjectTypeId { get; set; }
}
