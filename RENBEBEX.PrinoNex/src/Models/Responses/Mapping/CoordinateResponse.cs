/*
 * Carries a three-axis X, Y, Z position as double values for mapping responses.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Mapping;
public class CoordinateResponse
{
    public double X { get; set; }
    public double Y { get; set; }
    public double Z { get; set; }
}
