/*
 * Takes calendar resources, a display type name and an object type, and returns a sequence of
 * calendar resources.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.PrinoNex.Models.Responses.Calendar;

namespace RENBEBEX.PrinoNex.Interfaces.Services.Calendars;

public interface ISetCalendarResourceTypeService
{
    IEnumerable<CalendarResource> SetResourceTypeDisplay(
            IEnumerable<CalendarResource> resources,
            string displayTypeName,
            ObjectType type);
}
