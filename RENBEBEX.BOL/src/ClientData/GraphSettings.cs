/*
 * Holds the choices for drawing one graph: date range, selections kept as strings, category and
 * series, threshold flag, sub type, y axis limits and optional summary settings.
 */
using System;
using RENBEBEX.BOL.Domain.Enums.Graphing;
namespace RENBEBEX.BOL.ClientData;
public class GraphSettings
{
    public int Id { get; set; }
    public int SelectionID { get; set; }
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
    public string SamplePoints { get; set; }
    public string Variables { get; set; }
    public string Sources { get; set; }
    public string Sites { get; set; }
    public string SummaryFunction { get; set; }
    public string Category { get; set; }
    public string Series { get; set; }
    public bool IncludeThresholdData { get; set; }
    public GraphSubType GraphSubType { get; set; }
    public double? YAxisMin { get; set; }
    public double? YAxisMax { get; set; }
    public string SummaryPeriod { get; set; }
    /// <summary>
    /// This is true only when both SummaryFunction and SummaryPeriod are non-empty. For example, a
    /// function with a null or empty period gives false, so one setting alone does not mark the
    /// graph as summarised.
    /// </summary>
    public bool IsSummarised
    {
        get { return !string.IsNullOrEmpty(SummaryFunction) && !string.IsNullOrEmpty(SummaryPeriod); }
    }
}
