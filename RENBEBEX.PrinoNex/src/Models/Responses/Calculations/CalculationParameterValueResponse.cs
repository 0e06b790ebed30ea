/*
 * Holds one calculation parameter with its definition fields (name, type, object type, required
 * flag, order) and four nullable value slots, one per value kind, each null unless set.
 */
using RENBEBEX.BOL.Domain.Enums.Calculations;
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.Calculations;

public class CalculationParameterValueResponse
{
    public int Id                          { get; set; }
    public string? Name                    { get; set; }
    public int CustomCalculationTypeParameterId { get; set; }
    public PredefinedCalculationParameterType Type { get; set; }
    public ObjectType? ObjectType          { get; set; }
    public bool IsRequired                 { get; set; }
    public int Order                       { get; set; }
    public string? ValueString             { get; set; }
    public double? ValueNumeric            { get; set; }
    /// <summary>
    /// Fully qualified because the file has no using for System.
    /// </summary>
    public System.DateTime? ValueDate      { get; set; }
    public bool? ValueBoolean              { get; set; }
}
