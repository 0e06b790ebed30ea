/*
 * Configures a polar chart of one site, sample point and variable alongside a second site, sample
 * point and variable for wind direction, over an optional date range split into NumberOfSegments
 * between MinRange and MaxRange.
 */
using RENBEBEX.BOL.Domain.Enums.Graphing;

namespace RENBEBEX.BOL.Domain.Charting;

public class PolarChartSettings : ChartSettings
{
    public PolarChartSettings() => GraphType = GraphType.Polar;

    public DateTime? EndDate { get; set; }

    public DateTime? StartDate { get; set; }

    public int NumberOfSegments { get; set; }

    public decimal MinRange { get; set; }
    
    public decimal MaxRange { get; set; }

    public int SiteId { get; set; }

    public int SamplePointId { get; set; }

    public int VariableId { get; set; }
    
    public int WindDirectionSiteId { get; set; }
    
    public int WindDirectionSamplePointId { get; set; }
    
    public int WindDirectionVariableId { get; set; }

    /// <summary>
    /// Matching flags for time, data source and sample type; each defaults to false.
    /// </summary>
    public bool MatchByTime { get; set; }
    
    public bool MatchByDataSource { get; set; }
    
    public bool MatchBySampleType { get; set; }
}
