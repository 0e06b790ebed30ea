/*
 * A calendar resource with a string id, numeric type, type display text and title.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Calendar;

public class CalendarResource
{
    public string? Id { get; set; }
    public int ResourceType { get; set; }
    public string? ResourceTypeDisplay { get; set; }
    public string? Title { get; set; }
}
