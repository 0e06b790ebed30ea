/*
 * Carries a variable's names, numeric limits, status, unit, display settings and links to aliases,
 * documents and suites. The nullable numeric members stay null when omitted, so a missing limit is
 * not read as 0.
 */
using RENBEBEX.BOL.Domain.Enums.System;
using RENBEBEX.PrinoNex.Models.Api.Request.Aliases;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Variables;

public class SaveVariableRequest
{
    public int Id { get; set; }
    public string ShortName { get; set; }
    public string LongName { get; set; }
    
    public double? LessThanMultiplier { get; set; }
    public double? PhysicalMin { get; set; }
    public double? PhysicalMax { get; set; }
    /// <summary>
    /// Non-nullable enum, so an omitted status takes the enum's zero value.
    /// </summary>
    public StatusState Status { get; set; }
    public int? UnitId { get; set; }
    public int? DecimalPlaces { get; set; }
    public string Comment { get; set; }
    public string CASNumber { get; set; }
    public bool IsKey { get; set; }
    public int VariableTypeId { get; set; }
    /// <summary>
    /// A plain string sequence, null until assigned.
    /// </summary>
    public IEnumerable<string> Options { get; set; }
    public string Colour { get; set; }
    public IEnumerable<AliasRequest> Aliases { get; set; }
    public IEnumerable<int> DocumentIds { get; set; }
    public IEnumerable<int> SuiteIds { get; set; }
    /// <summary>
    /// Pairs rather than a dictionary, so a key may repeat.
    /// </summary>
    public IEnumerable<KeyValuePair<int, string>> UserDefinedValues { get; set; }
    /// <summary>
    /// A plain bool, false when omitted.
    /// </summary>
    public bool UpdateSelections { get; set; }
}
