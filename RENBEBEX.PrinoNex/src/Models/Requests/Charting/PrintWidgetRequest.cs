/*
 * Names a widget to print by id, with optional titles, category and series ids and start and end
 * dates. WidgetId is the only member that is not nullable.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Charting
{
    public class PrintWidgetRequest
    {
        public string? Title {  get; set; }

        public string? XTitle {  get; set; }

        public string? YTitle { get; set; }

        public int WidgetId { get; set; }

        public int? CategoryId { get; set; }

        public int? SeriesId { get; set; }

        public DateTime? StartDate {  get; set; }

        public DateTime? EndDate { get; set; }
    }
}
