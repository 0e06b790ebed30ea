/*
 * Carries the schedule id and date used to create one future visit record.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.MonitoringSchedules;

public class CreateFutureVisitRecordRequest {
	public int MonitoringScheduleId { get; set; }
	public DateTime VisitDate { get; set; }
}
