/*
 * Drill-down into a widget at one series id and one category id, with an optional date window.
 */
using System;

namespace RENBEBEX.PrinoNex.Models.Api.Request.Graphing
{
    public class WidgetDrillDownRequest
    {
        public int SeriesId { get; set; }
        public int CategoryId { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        
    }
}
