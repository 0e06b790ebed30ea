/*
 * Bundles a date range with id lists of predefined and general calculations, aggregates,
 * translations and sample points; the lists start empty and the non-nullable dates read
 * DateTime.MinValue until set.
 */
using System;
using System.Collections.Generic;

namespace RENBEBEX.BOL.Domain.Calculations;

public class CalculationRecalculateParameters
{
    public DateTime DateFrom { get; set; }
    public DateTime DateTo { get; set; }
    public ICollection<int> PredefinedCalculationIds { get; } = new List<int>();
    public ICollection<int> GeneralCalculationIds { get; } = new List<int>();
    public ICollection<int> AggregateIds { get; } = new List<int>();
    public ICollection<int> TranslationIds { get; } = new List<int>();
    public ICollection<int> SamplePointIds { get; } = new List<int>();
}
