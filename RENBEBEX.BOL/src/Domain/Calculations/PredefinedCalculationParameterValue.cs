/*
 * Holds one parameter value of a predefined calculation, repeating the Name, Type, ObjectType,
 * IsRequired and Order fields of PredefinedCalculationTypeParameter.
 */
using System;
using RENBEBEX.BOL.Domain.Enums.Calculations;
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.BOL.Domain.Calculations;

public class PredefinedCalculationParameterValue
{
    public int Id { get; set; }
    public string Name { get; set; }
    public int CustomCalculationTypeParameterId { get; set; }
    public PredefinedCalculationParameterType Type { get; set; }
    public ObjectType? ObjectType { get; set; }
    public bool IsRequired { get; set; }
    public int Order { get; set; }
    /// <summary>
    /// There is one slot per value kind, string, number, date and boolean, and the class does not
    /// link which slot is filled to Type.
    /// </summary>
    public string ValueString { get; set; }
    public double? ValueNumeric { get; set; }
    public DateTime? ValueDate { get; set; }
    public bool? ValueBoolean { get; set; }
}
