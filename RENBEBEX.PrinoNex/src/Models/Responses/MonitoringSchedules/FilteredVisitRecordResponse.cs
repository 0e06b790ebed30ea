/*
 * A visit record with its schedule id, status enum and completion percentage; the planned, revised
 * planned, original planned and end dates are non-nullable, while the actual, lab-received and
 * completed dates may be null.
 */
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

namespace RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules;
public class FilteredVisitRecordResponse
{
    public int Id { get; set; }
    public int MonitoringScheduleId { get; set; }
    public string? Name { get; set; }
    public DateTime PlannedDate { get; set; }
    public DateTime RevisedPlannedDate { get; set; }
    public DateTime? ActualDate { get; set; }
    public DateTime? LabReceivedOn { get; set; }
    public DateTime? CompletedOn { get; set; }
    public VisitRecordStatus Status { get; set; }
    public double PercentageComplete { get; set; }
    public DateTime OriginalPlannedDate { get; set; }
    public DateTime EndVisitDate { get; set; }
}
