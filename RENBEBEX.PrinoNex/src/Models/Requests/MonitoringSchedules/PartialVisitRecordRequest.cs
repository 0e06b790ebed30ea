/*
 * Describes a partial update of a visit record. Each field is wrapped in PartialValueRequest, so a
 * null wrapper can be told apart from a wrapper that holds a value.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.MonitoringSchedules;

using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;
using RENBEBEX.PrinoNex.Models.Requests.Objects;

public class PartialVisitRecordRequest {
	public PartialValueRequest<int> Id { get; set; }
	public PartialValueRequest<DateTime> PlannedDate { get; set; }
	public PartialValueRequest<int> MonitoringScheduleId { get; set; }
	public PartialValueRequest<DateTime> RevisedPlannedDate { get; set; }
	/// <summary>
	/// Here the wrapped type is itself nullable, so a present wrapper may still carry a null date.
	/// </summary>
	public PartialValueRequest<DateTime?> ActualDate { get; set; }
	public PartialValueRequest<DateTime?> LabReceivedOn { get; set; }
	public PartialValueRequest<DateTime?> CompletedOn { get; set; }
	public PartialValueRequest<VisitState> VisitStatus { get; set; }
}
