/*
 * Defines one parameter of a custom calculation type; CalculationParameterValue repeats these
 * fields alongside an actual value.
 */
using RENBEBEX.BOL.Enums;
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.BOL.Domain.Calculations;

public class CustomCalculationTypeParameter
{
    public int Id { get; set; }
    public string Name { get; set; }
    public CustomCalculationParameterType Type { get; set; }
    public ObjectType? ObjectType { get; set; }
    public bool IsRequired { get; set; }
    public int Order { get; set; }
}
