/*
 * Describes a predefined calculation type: its name, stored procedure and description, a set of
 * boolean List, Show and Hide switches, and its parameter definitions.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Responses.Calculations;

public class PredefinedCalculationTypeResponse
{
    public int Id                              { get; set; }
    public string? Name                        { get; set; }
    public string? StoredProcedure             { get; set; }
    public string? Description                 { get; set; }
    /// <summary>
    /// Each of the thirteen switches is a plain bool and reads false unless set.
    /// </summary>
    public bool ListSamplePoints               { get; set; }
    public bool ListVariables                  { get; set; }
    public bool VariableMapping                { get; set; }
    public bool ShowTargetSamplePoint          { get; set; }
    public bool ShowTargetVariable             { get; set; }
    public bool ShowTargetSource               { get; set; }
    public bool HideDecimalPlacesOption        { get; set; }
    public bool HideDetectionLimit             { get; set; }
    public bool HidePrefixLessThan             { get; set; }
    public bool HideCalcGroups                 { get; set; }
    public bool ListSampleTypes                { get; set; }
    public bool ListSources                    { get; set; }
    public bool ShowTargetSampleType           { get; set; }

    /// <summary>
    /// Get-only and starting empty; each item is a PredefinedCalculationTypeParameterResponse
    /// carrying its own Order value.
    /// </summary>
    public ICollection<PredefinedCalculationTypeParameterResponse> Parameters { get; } = new List<PredefinedCalculationTypeParameterResponse>();
}
