/*
 * Carries the data for a report widget: its id, a title and the list of reports it shows.
 */
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Requests.Dashboards
{
    public class ReportWidgetDataRequest
    {
        public int Id { get; set; }
        
        public string Title { get; set; } = string.Empty;

        /// <summary>
        /// Get-only and created empty, so it can be filled but never replaced or left null.
        /// </summary>
        public ICollection<ReportWidgetItemRequest> Reports { get; } = new List<ReportWidgetItemRequest>();
    }
}
