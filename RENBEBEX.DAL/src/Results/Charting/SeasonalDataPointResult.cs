/*
 * Holds one seasonal point with an int x, a double y, a long Order and a Name that starts empty.
 */
namespace RENBEBEX.DAL.Results.Charting;
#pragma warning disable CS1591
public class SeasonalDataPointResult
{
    public int xValue { get; set; }

    public double yValue { get; set; }

    public long Order { get; set; }

    public string Name { get; set; } = string.Empty;
}
