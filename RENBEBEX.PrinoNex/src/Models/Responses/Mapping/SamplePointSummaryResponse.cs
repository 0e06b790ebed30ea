/*
 * Aggregate figures for one variable at a sample point: reading and breach counts, min, max,
 * average, a sum, the last reading as text, and breach importance, correlation and trend values.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.Mapping;

public class SamplePointSummaryResponse
{
    public int VariableId { get; set; }
    public int Readings { get; set; }
    public int Breaches { get; set; }
    public double Max { get; set; }
    public double Min { get; set; }
    public double Avg { get; set; }
    /// <summary>
    /// Sum is decimal while Min, Max and Avg are double.
    /// </summary>
    public decimal Sum { get; set; }
    public string? LastReading { get; set; }
    public int HighestBreachImportance { get; set; }
    public bool IsCorrelated { get; set; }
    public int DataTrend { get; set; }
}
