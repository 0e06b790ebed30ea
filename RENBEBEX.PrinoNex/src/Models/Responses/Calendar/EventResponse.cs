/*
 * Both sequences are nullable with no initial value, so they are null until assigned.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Responses.Calendar;

public class EventResponse
{
    public IEnumerable<CalendarEvent>? Events { get; set; }
    public IEnumerable<CalendarResource>? Resources { get; set; }
}
