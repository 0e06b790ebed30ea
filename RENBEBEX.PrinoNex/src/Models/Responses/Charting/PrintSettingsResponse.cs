/*
 * Pairs a Title with a ChartSettings object from the charting domain.
 */
using RENBEBEX.BOL.Domain.Charting;

namespace RENBEBEX.PrinoNex.Models.Responses.Charting
{
    public class PrintSettingsResponse
    {
        public string Title { get; set; } = default!;

        public ChartSettings ChartSettings { get; set; } = default!;
    }
}
