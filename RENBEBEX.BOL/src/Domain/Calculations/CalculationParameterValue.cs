/*
 * Holds one supplied value for a custom calculation parameter. It repeats the parameter's
 * definition fields and has separate nullable slots for string, number, date and boolean values.
 */
using System;
using RENBEBEX.BOL.Enums;
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.BOL.Domain.Calculations;

public class CalculationParameterValue
{
    public int Id { get; set; }
    public string Name { get; set; }
    public int CustomCalculationTypeParameterId { get; set; }
    public CustomCalculationParameterType Type { get; set; }
    public ObjectType? ObjectType { get; set; }
    public bool IsRequired { get; set; }
    public int Order { get; set; }
    /// <summary>
    /// Nothing here enforces which slot matches Type, so several slots may be set at once.
    /// </summary>
    public string ValueString { get; set; }
    public double? ValueNumeric { get; set; }
    public DateTime? ValueDate { get; set; }
    public bool? ValueBoolean { get; set; }
}
