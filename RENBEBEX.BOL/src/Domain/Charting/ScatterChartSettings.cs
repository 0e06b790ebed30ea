/*
 * Configures a scatter chart over chosen sample points and variables within an optional date
 * range, with flags for which attributes must match, optional data source and sample type per
 * axis, and per-axis range, title, inversion and log options.
 */
using RENBEBEX.BOL.Domain.Enums.Graphing;

namespace RENBEBEX.BOL.Domain.Charting;

public class ScatterChartSettings : ChartSettings
{
    public ScatterChartSettings() => GraphType = GraphType.Scatter;

    /// <summary>
    /// Both id collections are get-only and start empty, so callers add ids rather than assign a
    /// list.
    /// </summary>
    public ICollection<int> SamplePoints { get; } = [];
    
    public ICollection<int> Variables { get; } = [];

    public DateTime? EndDate { get; set; }
    
    public DateTime? StartDate { get; set; }
    
    public bool MatchTime { get; set; }
 
    public bool MatchSamplePoint { get; set; }

    public bool MatchDataSource { get; set; }

    public bool MatchSampleType { get; set; }

    public bool MatchSampleRef { get; set; }

    public bool MatchLabRef { get; set; }

    public bool MatchCoordinates { get; set; }

    public int? XDataSource { get; set; }

    public int? XSampleType { get; set; }

    public int? YDataSource { get; set; }

    public int? YSampleType { get; set; }

    /// <summary>
    /// Axis options are nullable, so an unset value stays distinct from an explicit zero or false.
    /// </summary>
    public double? YAxisMin { get; set; }

    public double? YAxisMax { get; set; }

    public double? XAxisMax { get; set; }

    public double? XAxisMin { get; set; }

    public string? XAxisTitle { get; set; }

    public string? YAxisTitle { get; set; }

    public bool? XAxisInvert { get; set; }

    public bool? YAxisInvert { get; set; }

    public bool? XAxisLog { get; set; }

    public bool? YAxisLog { get; set; }
}
