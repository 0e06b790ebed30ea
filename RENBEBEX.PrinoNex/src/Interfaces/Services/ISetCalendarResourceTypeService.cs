/*
 * Declares setting how calendar resources display their type, given a display type name and an
 * object type, returning the resources.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL;
using RENBEBEX.PrinoNex.Models.Responses.Calendar;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Interfaces.Services
{
    public interface ISetCalendarResourceTypeService {
        IEnumerable<CalendarResource> SetResourceTypeDisplay(IEnumerable<CalendarResource> resources, string displayTypeName, ObjectType type);
    }
}
