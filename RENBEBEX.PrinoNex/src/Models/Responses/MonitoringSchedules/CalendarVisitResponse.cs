/*
 * One visit shown on a calendar: id, name, date, description, completion percentage and status
 * text, with flags for recurrence, view permission and completeness-checker entries, the last
 * defaulting to false.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules;
public class CalendarVisitResponse
{
    public int Id { get; set; }
    public string? Name { get; set; }
    public DateTime Date { get; set; }
    public string? Description { get; set; }
    public double PercentComplete { get; set; }
    public string? Status { get; set; }
    public bool Recurring { get; set; }
    public bool IsCompletenessChecker { get; set; } = false;
    public bool UserHasViewPermission { get; set; }
}
