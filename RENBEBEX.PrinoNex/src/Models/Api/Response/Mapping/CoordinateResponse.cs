/*
 * Three double coordinates. Any axis that is not set is 0, not null.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.Mapping;

public class CoordinateResponse
{
    public double X { get; set; }
    public double Y { get; set; }
    public double Z { get; set; }
}
