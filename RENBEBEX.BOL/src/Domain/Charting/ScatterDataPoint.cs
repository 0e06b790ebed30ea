/*
 * One point of a scatter series: its date, X and Y values, the series id it belongs to, and an
 * Order value held as a long.
 */
namespace RENBEBEX.BOL.Domain.Charting;

public class ScatterDataPoint
{
    public DateTime Date { get; set; }
    public double XValue { get; set; }
    public double YValue { get; set; }
    public int SeriesId { get; set; }
    public long Order { get; set; }
}
