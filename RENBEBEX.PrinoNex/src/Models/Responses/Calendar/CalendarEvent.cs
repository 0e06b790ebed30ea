/*
 * One calendar entry whose Start and OriginalDate are strings, not DateTime, and whose id is a
 * long; TaskRecordCalendarEvent extends it.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.PrinoNex.Models.Responses.Calendar;

public class CalendarEvent
{
    public long    Id { get; set; }
    public string? ResourceId { get; set; }
    public string? Start { get; set; }
    public string? Title { get; set; }
    public ObjectType Type { get; set; }
    public string? OriginalDate { get; set; }
    public string? ClassNames { get; set; }
    public int? LinkedId { get; set; }
    public int? Count { get; set; }
}
