/*
 * Describes a custom calculation type: the stored procedure name it carries, a description, a set
 * of boolean flags that toggle which lists, targets and options apply, and its parameter
 * definitions.
 */
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.Calculations;

public class CustomCalculationType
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
    public bool ListSampleTypes { get; set; }
    public bool ListSources { get; set; }
    public bool ShowTargetSampleType { get; set; }
    /// <summary>
    /// Get-only and created empty, so it is never null; add parameters to it instead of assigning a
    /// new list.
    /// </summary>
    public ICollection<CustomCalculationTypeParameter> Parameters { get; } = new List<CustomCalculationTypeParameter>();
}
