/*
 * Groups calculations into a named suite with id lists for general and predefined calculations,
 * aggregates, calculation groups and translations, plus comment, update details and status.
 */
using System.Collections.Generic;
using RENBEBEX.BOL.Domain.Enums.Objects;
using System;

// ReSharper disable once CheckNamespace
namespace RENBEBEX.BOL.Domain.Calculations;

public class CalculationSuite
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public string Comment { get; set; }
    /// <summary>
    /// Each id list is get-only and starts empty, so callers change membership on the existing list
    /// rather than replacing it.
    /// </summary>
    public ICollection<int> GeneralCalculationIds { get; } = new List<int>();
    public ICollection<int> PredefinedCalculationIds { get; } = new List<int>();
    public ICollection<int> AggregateIds { get; } = new List<int>();
    public ICollection<int> CalculationGroupIds { get; } = new List<int>();
    public ICollection<int> TranslationIds { get; } = new List<int>();
    public int UpdateUserId { get; set; }
    public string UpdateUsername { get; set; }
    public DateTime? UpdateDate { get; set; }
    public Status Status { get; set; }
}
