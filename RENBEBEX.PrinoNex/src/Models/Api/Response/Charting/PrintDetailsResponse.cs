/*
 * Gathers the chart settings to print, each paired with a title, together with the database id and
 * the selection id.
 */
using RENBEBEX.BOL.Domain.Charting;
using System.Collections.Generic;

namespace RENBEBEX.PrinoNex.Models.Api.Response.Charting
{
    public class PrintDetailsResponse
    {
        /// <summary>
        /// The constructor makes ChartSettings an empty list, so it is never null, and because its
        /// setter is private, callers add to it rather than replace it.
        /// </summary>
        public PrintDetailsResponse()
        {
            ChartSettings = new List<PrintSettingsResponse>();
        }

        public ICollection<PrintSettingsResponse> ChartSettings { get; private set; }
        public int DatabaseId { get; set; }
        public int SelectionId { get; set; }
    }

    public class PrintSettingsResponse
    {
        public string Title { get; set; }
        public ChartSettings ChartSettings { get; set; }
    }
}
