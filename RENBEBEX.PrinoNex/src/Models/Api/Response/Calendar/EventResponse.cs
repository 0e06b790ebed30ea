/*
 * Bundles calendar events and calendar resources as two sequences that are returned together.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Calendar
{
    public class EventResponse
    {
        public IEnumerable<CalendarEvent> Events { get; set; }

        public IEnumerable<CalendarResource> Resources { get; set; }
    }
}
