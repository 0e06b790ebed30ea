/*
 * Carries a single visit date, the only input to a visit-exists check.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.MonitoringSchedules;

public class VisitExistsRequest {
	public DateTime VisitDate { get; set; }
}
