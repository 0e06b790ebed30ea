/*
 * Latitude and longitude pair, unlike the same-named X, Y, Z type in Mapping.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules;
public class CoordinateResponse
{
    public double Latitude { get; set; }
    public double Longitude { get; set; }
}
