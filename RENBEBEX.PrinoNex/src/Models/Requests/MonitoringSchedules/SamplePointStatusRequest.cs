/*
 * Holds one sample point's status, order, sample type, container and assignment for a visit.
 * AssignedDate and AssignedTo are nullable, so the assignment may be left empty.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.MonitoringSchedules;

using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

public class SamplePointStatusRequest {
	public int Id { get; set; }
	public int Ordering { get; set; }
	public SampleStatus Status { get; set; }
	public int SampleTypeId { get; set; }
	public string ContainerCode { get; set; }
	public string Comment { get; set; }
	public DateTime? AssignedDate { get; set; }
	public int? AssignedTo { get; set; }
	public string SampleReference { get; set; }
}
