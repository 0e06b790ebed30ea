/*
 * A CalendarEvent with one added flag marking whether the task recurs.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Calendar;

public class TaskRecordCalendarEvent : CalendarEvent
{
    public bool IsRecurring { get; set; }
}
