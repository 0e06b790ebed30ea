/*
 * Records who checked out a visit, when, and on which device.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.MonitoringSchedules.Visits
{
    public class CheckedOutVisitInfoResponse
    {
        public string Username { get; set; }

        public DateTime CheckoutDate { get; set; }

        public string Device { get; set; }
    }
}
