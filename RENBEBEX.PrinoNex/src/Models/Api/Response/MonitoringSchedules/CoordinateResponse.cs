/*
 * A latitude and a longitude, each held as a double.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.MonitoringSchedules
{
    public class CoordinateResponse
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }
}
