/*
 * One calendar entry: the resource it sits on, a start given as a string, a title, an object type,
 * class names, and an optional linked id and count.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Response.Calendar
{
    public class CalendarEvent
    {
        public long Id { get; set; }
        /// <summary>
        /// ResourceId is a string, of the same type as CalendarResource.Id.
        /// </summary>
        public string ResourceId { get; set; }
        public string Start { get; set; }
        public string Title { get; set; }
        public BOL.Domain.Enums.Objects.ObjectType Type { get; set; }
        public string ClassNames { get; set; }
        public int? LinkedId { get; set; }
        public int? Count { get; set; }
    }
}
