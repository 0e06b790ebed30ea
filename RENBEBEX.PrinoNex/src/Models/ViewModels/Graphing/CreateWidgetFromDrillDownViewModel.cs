/*
 * Carries a title, the widget, series and category ids, and an optional start and end date for
 * creating a widget.
 */
using System;

namespace RENBEBEX.PrinoNex.Models.ViewModels.Graphing
{
    public class CreateWidgetFromDrillDownViewModel
    {
        public string Title { get; set; }
        public int WidgetId { get; set; }
        public int SeriesId { get; set; }
        public int CategoryId { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
    }
}
