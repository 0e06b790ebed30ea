using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.Calculations;

/// <summary>
/// A calculation suite groups its members as lists of IDs, one list per kind of member.
/// </summary>
public class CalculationSuiteResponse : StandardEntityResponse
{
    public int Id { get; set; }
    /// <summary>
    /// Starts as null!, so it must be assigned before the response is sent.
    /// </summary>
    public string Name { get; set; } = null!;
    public StatusState Status { get; set; }
    public string? Comment { get; set; }

    /// <summary>
    /// The IDs of the general calculations that belong to the suite.
    /// </summary>
    public ICollection<int> GeneralCalculationIds { get; } = new List<int>();

    /// <summary>
    /// The IDs of the predefined calculations that belong to the suite.
    /// </summary>
    public ICollection<int> PredefinedCalculationIds { get; } = new List<int>();

    /// <summary>
    /// The IDs of the aggregates that belong to the suite.
    /// </summary>
    public ICollection<int> AggregateIds { get; } = new List<int>();

    /// <summary>
    /// The IDs of the calculation groups that belong to the suite.
    /// </summary>
    public ICollection<int> CalculationGroupIds { get; } = new List<int>();

    /// <summary>
    /// The IDs of the translation grids that belong to the suite.
    /// </summary>
    public ICollection<int> TranslationIds { get; } = new List<int>();
}
