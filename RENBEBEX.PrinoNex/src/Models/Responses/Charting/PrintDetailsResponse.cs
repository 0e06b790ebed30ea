/*
 * Groups print settings for charts with a database and selection id.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Charting
{
    public class PrintDetailsResponse
    {
        /// <summary>
        /// Starts ChartSettings empty; with a private setter, callers add entries rather than
        /// replace the list.
        /// </summary>
        public PrintDetailsResponse()
        {
            this.ChartSettings = new List<PrintSettingsResponse>();
        }

        public ICollection<PrintSettingsResponse> ChartSettings { get; private set; } = default!;

        public int DatabaseId { get; set; }

        public int SelectionId { get; set; }
    }
}
