/*
 * Stamps calendar resources with a translated display name and a numeric resource type.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using System.Collections.Generic;
using RENBEBEX.BOL;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.PrinoNex.Interfaces.Services;
using RENBEBEX.PrinoNex.Models.Responses.Calendar;

namespace RENBEBEX.PrinoNex.Services
{
    public class SetCalendarResourceTypeService : ISetCalendarResourceTypeService
    {
        private readonly ITranslationService _translationService;

        public SetCalendarResourceTypeService(ITranslationService translationService)
        {
            _translationService = translationService;
        }

        public IEnumerable<CalendarResource> SetResourceTypeDisplay(IEnumerable<CalendarResource> resources, string displayTypeName, ObjectType type)
        {
            foreach (var resource in resources)
            {
                // Each resource is changed in place and the same sequence is returned. The
                // translation of displayTypeName is looked up again for every element, and the
                // enum is stored as its underlying int.
                resource.ResourceTypeDisplay = _translationService.GetTranslation(displayTypeName);
                resource.ResourceType = ((int) type);
            }
            return resources;
        }
    }
}
