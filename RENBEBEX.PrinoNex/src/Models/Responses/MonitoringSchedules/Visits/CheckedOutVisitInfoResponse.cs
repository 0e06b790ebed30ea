/*
 * Records who checked out a visit, when, and optionally from which device.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules.Visits
{
    public class CheckedOutVisitInfoResponse
    {
        public string Username { get; set; } = null!;
        public DateTime CheckoutDate { get; set; }
        public string? Device { get; set; }
    }
}
