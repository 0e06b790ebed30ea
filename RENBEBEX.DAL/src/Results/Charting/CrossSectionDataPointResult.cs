/*
 * Holds one cross-section point with a double x, a text y that starts empty, a long Order and a
 * Name.
 */
namespace RENBEBEX.DAL.Results.Charting;
#pragma warning disable CS1591
public class CrossSectionDataPointResult
{
    public double xValue { get; set; }
    public string yValue { get; set; } = string.Empty;

    public long Order  { get; set; }
    public string Name  { get; set; } = string.Empty;

}
