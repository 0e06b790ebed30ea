/*
 * Request to print one widget, with a title, optional category and series ids, and an optional
 * date window.
 */
using System;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Charting
{
    public class PrintWidgetRequest
    {
        public string Title { get; set; }
        public int WidgetId { get; set; }
        public int? CategoryId { get; set; }
        public int? SeriesId { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
    }
}
