/*
 * Carries schedule and folder ids for a parent search. The frequency, custom frequency and unit
 * are sent as plain ints rather than the enums and double used on the schedule requests.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.MonitoringSchedules;

public class ParentSearchRequest
{
    public int MonitoringScheduleId { get; set; }
    public int MonitoringScheduleFolderId { get; set; }
    public int Frequency { get; set; }
    public int CustomFrequency { get; set; }
    public int CustomFrequencyUnit { get; set; }
}
