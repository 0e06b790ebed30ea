/*
 * Defines one parameter of a predefined calculation type; CalculationParameterValueResponse
 * repeats the same Name, Type, ObjectType, IsRequired and Order fields and adds value slots.
 */
using RENBEBEX.BOL.Domain.Enums.Calculations;
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.Calculations;

public class PredefinedCalculationTypeParameterResponse
{
    public int Id                          { get; set; }
    public string? Name                    { get; set; }
    public PredefinedCalculationParameterType Type { get; set; }
    public ObjectType? ObjectType          { get; set; }
    public bool IsRequired                 { get; set; }
    public int Order                       { get; set; }
}
