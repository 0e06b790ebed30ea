/*
 * One node in a schedule hierarchy: a required name, an optional parent id, and an optional
 * frequency or a custom frequency with its unit.
 */
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

namespace RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules;
public class MonitoringScheduleHierarchyResponse
{
    public int Id { get; set; }
    public required string Name { get; set; }
    public int? ParentId { get; set; }
    public double? CustomFrequency { get; set; }
    public FrequencyUnit? CustomFrequencyUnit { get; set; }
    public Frequency? Frequency { get; set; }
}
