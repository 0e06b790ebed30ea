/*
 * Wraps the single visit record id used for a sample delay check.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.MonitoringSchedules;

public class VisitRecordSampleDelayCheckRequest {
	public int VisitRecordId { get; set; }
}
