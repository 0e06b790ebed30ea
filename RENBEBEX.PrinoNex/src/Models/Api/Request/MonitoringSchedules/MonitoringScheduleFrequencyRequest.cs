/*
 * Holds the frequency fields of a monitoring schedule: a nullable preset Frequency, a nullable
 * custom amount and unit, offset bytes, an optional parent id and a start date. The same fields
 * appear on MonitoringScheduleRequest.
 */
using RENBEBEX.BOL.Domain.Enums.MonitoringSchedules;

namespace RENBEBEX.PrinoNex.Models.Api.Request.MonitoringSchedules;

public class MonitoringScheduleFrequencyRequest
{
    public double? CustomFrequency { get; set; }
    public FrequencyUnit? CustomFrequencyUnit { get; set; }
    public Frequency? Frequency { get; set; }
    public FrequencyOffset InitialOffset { get; set; }
    /// <summary>
    /// Offsets are bytes, so each is held to 0–255 by type; no further range is checked here.
    /// </summary>
    public byte OffsetDayOfMonth { get; set; }
    public byte OffsetDayOfWeek { get; set; }
    public byte OffsetWeek { get; set; }
    public int? ParentId { get; set; }
    /// <summary>
    /// Non-nullable, so an omitted start reads DateTime.MinValue.
    /// </summary>
    public DateTime Start { get; set; }
}
