namespace RENBEBEX.BOL.Domain.Enums.Graphing;

/// <summary>
/// Explicit values are stored; Bar is zero and so the default graph type.
/// </summary>
public enum GraphType
{
    Bar = 0,
    Line = 1,
    Pie = 2,
    Donut = 3,
    Polar = 4,
    Combo = 5,
    Scatter = 6,
    Seasonal = 7,
    CrossSection = 8,
    Gauge = 9,
    WindRose = 10,
    // The map chart the web app's charting API (BaseChartingApiController) sizes 6 by 6; stored value unknown, numbered after the existing ones.
    Map = 11
}
