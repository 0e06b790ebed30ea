/*
 * Holds one scatter point with its date, double x and y values, an int SeriesId and a long
 * SeriesOrder.
 */
namespace RENBEBEX.DAL.Results.Charting;
#pragma warning disable CS1591
public class ScatterDataPointResult
{
    public DateTime dtDate { get; set; }
    public double xValue { get; set; }
    public double yValue { get; set; }
    public int SeriesId { get; set; }
    public long SeriesOrder { get; set; }
}
