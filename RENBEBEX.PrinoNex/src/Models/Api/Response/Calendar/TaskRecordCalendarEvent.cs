/*
 * A calendar event that also records whether it is recurring.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.Calendar
{
    public class TaskRecordCalendarEvent : CalendarEvent
    {
        public bool IsRecurring { get; set; }
    }
}
