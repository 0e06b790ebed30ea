/*
 * Holds the value of one parameter of a custom calculation type, carried in one of four nullable
 * slots for text, number, date or boolean.
 */
using RENBEBEX.BOL.Domain.Enums.Calculations;
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.PrinoNex.Models.Requests.Calculations;

public class CalculationParameterValueRequest
{
	public int Id { get; set; }
	public string? Name { get; set; }
	public int CustomCalculationTypeParameterId { get; set; }
	public PredefinedCalculationParameterType Type { get; set; }
	public ObjectType? ObjectType { get; set; }
	public bool IsRequired { get; set; }
	public int Order { get; set; }
	public string? ValueString { get; set; }
	public double? ValueNumeric { get; set; }
	public DateTime? ValueDate { get; set; }
	public bool? ValueBoolean { get; set; }
}
