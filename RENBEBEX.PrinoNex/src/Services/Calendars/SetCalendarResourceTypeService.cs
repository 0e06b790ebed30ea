/*
 * Stamps every calendar resource in a sequence with one translated type label and the integer
 * value of an object type, then hands the same sequence back to the caller.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.PrinoNex.Interfaces.Services.Calendars;
using RENBEBEX.PrinoNex.Models.Responses.Calendar;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Services.Calendars;

public class SetCalendarResourceTypeService : ISetCalendarResourceTypeService
{
    private readonly ITranslationService _translationService;

    public SetCalendarResourceTypeService(ITranslationService translationService)
    {
        this._translationService = translationService;
    }

    public IEnumerable<CalendarResource> SetResourceTypeDisplay(IEnumerable<CalendarResource> resources, string displayTypeName, ObjectType type)
    {
        foreach (CalendarResource resource in resources)
        {
            // Each resource object is changed in place, so the returned sequence holds the same
            // objects the caller passed in rather than copies.
            resource.ResourceTypeDisplay = this._translationService.GetTranslation(displayTypeName);
            resource.ResourceType = (int)type;
        }
        return resources;
    }
}
