/*
 * Carries the editable state of one variable: names, value limits and multiplier, status, unit,
 * precision, type, option list, colour, aliases, attached documents, suites, user-defined values
 * and a field instruction. UpdateSelections is a plain flag alongside these values.
 */
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.PrinoNex.Models.Requests.Aliases;

namespace RENBEBEX.PrinoNex.Models.Requests.Variables;

public class SaveVariableRequest
{
    public int Id { get; set; }
    public string? ShortName { get; set; }
    public string? LongName { get; set; }
    /// <summary>
    /// Optional, like the physical limits, so null means no value was supplied.
    /// </summary>
    public double? LessThanMultiplier { get; set; }
    public double? PhysicalMin { get; set; }
    public double? PhysicalMax { get; set; }
    public StatusState Status { get; set; }
    public int? UnitId { get; set; }
    public int? DecimalPlaces { get; set; }
    public string? Comment { get; set; }
    public string? CASNumber { get; set; }
    /// <summary>
    /// Non-nullable flags and IDs here default to false or zero when omitted.
    /// </summary>
    public bool IsKey { get; set; }
    public int VariableTypeId { get; set; }
    public IEnumerable<string>? Options { get; set; }
    public string? Colour { get; set; }
    public IEnumerable<AliasRequest>? Aliases { get; set; }
    public IEnumerable<int>? DocumentIds { get; set; }
    public IEnumerable<int>? SuiteIds { get; set; }

    /// <summary>
    /// Gets or sets the collection of user-defined values
    /// </summary>
    public IEnumerable<KeyValuePair<int, string>>? UserDefinedValues { get; set; }

    /// <summary>
    /// Gets or sets a value determining if selections should be updated.
    /// </summary>
    public bool UpdateSelections { get; set; }
    public string? FieldInstruction { get; set; }
}
