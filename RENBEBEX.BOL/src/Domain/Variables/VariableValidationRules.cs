/*
 * Holds expected min and max, decimal places, and the previous and next readings' dates, text and
 * numeric values, all nullable.
 */
namespace RENBEBEX.BOL.Domain.Variables
{
  public class VariableValidationRules
  {
    public double? MinExpected { get; set; }
    public double? MaxExpected { get; set; }
    public int? DecimalPlaces { get; set; }
    public DateTime? PreviousDate { get; set; } = null;
    public string? PreviousTextValue { get; set; } = null;
    public double? PreviousNumericValue { get; set; } = null;
    public DateTime? NextDate { get; set; } = null;
    public string? NextTextValue { get; set; } = null;
    public double? NextNumericValue { get; set; } = null;
  }
}
