/*
 * A resource a calendar can place events on, with a string id, a numeric resource type, its
 * display text and a title.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.Calendar
{
    public class CalendarResource
    {
        public string Id { get; set; }

        public int ResourceType { get; set; }

        public string ResourceTypeDisplay { get; set; }

        public string Title { get; set; }
    }
}
