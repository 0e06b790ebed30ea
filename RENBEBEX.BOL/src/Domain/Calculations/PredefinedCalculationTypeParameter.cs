/*
 * Defines one parameter of a predefined calculation type: name,
 * PredefinedCalculationParameterType, optional ObjectType, required flag and Order.
 */
using System;
using RENBEBEX.BOL.Domain.Enums.Calculations;
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.BOL.Domain.Calculations;

public class PredefinedCalculationTypeParameter
{
    public int Id { get; set; }
    public string Name { get; set; }
    public PredefinedCalculationParameterType Type { get; set; }
    public ObjectType? ObjectType { get; set; }
    public bool IsRequired { get; set; }
    public int Order { get; set; }
}
