/*
 * A tree node with an id, long and short names, and an optional X and Y location.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.SamplePoints;

public class TreeNodeItemResponse
{
    public int Id { get; set; }

    public string LongName { get; set; }

    public string ShortName { get; set; }

    public double? LocX { get; set; }

    public double? LocY { get; set; }
}
