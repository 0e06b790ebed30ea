/*
 * Describes a predefined calculation type: name, stored procedure name, description, flags named
 * for the lists, targets and options to show or hide, and its parameter definitions.
 */
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.Calculations;

public class PredefinedCalculationType
{
    public int Id { get; set; }
    public string Name { get; set; }
    public string StoredProcedure { get; set; }
    public string Description { get; set; }
    public bool ListSamplePoints { get; set; }
    public bool ListVariables { get; set; }
    public bool VariableMapping { get; set; }
    public bool ShowTargetSamplePoint { get; set; }
    public bool ShowTargetVariable { get; set; }
    public bool ShowTargetSource { get; set; }
    public bool HideDecimalPlacesOption { get; set; }
    public bool HideDetectionLimit { get; set; }
    public bool HidePrefixLessThan { get; set; }
    public bool HideCalcGroups { get; set; }
    /// <summary>
    /// Parameters is get-only and starts empty; entries carry an Order value, but the list keeps
    /// insertion order and this class does not sort by it.
    /// </summary>
    public ICollection<PredefinedCalculationTypeParameter> Parameters { get; } = new List<PredefinedCalculationTypeParameter>();
    public bool ListSampleTypes { get; set; }
    public bool ListSources { get; set; }
    public bool ShowTargetSampleType { get; set; }
}
