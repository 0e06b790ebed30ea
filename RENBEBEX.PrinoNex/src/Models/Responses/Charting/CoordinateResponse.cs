/*
 * Converts one chart coordinate into a Date, cultured text and an optional numeric Value.
 */
using RENBEBEX.BOL.Domain.Charting;

namespace RENBEBEX.PrinoNex.Models.Responses.Charting
{
    public class CoordinateResponse
    {
        public CoordinateResponse(ChartCoordinate lineChartCoordinate)
        {
            Date = lineChartCoordinate.Date;
            CulturedText = lineChartCoordinate.CulturedText;

            // An empty coordinate leaves Value null, so a point with IsEmpty true and Value 0 is
            // sent as null, not 0.
            if (!lineChartCoordinate.IsEmpty)
            {
                this.Value = lineChartCoordinate.Value;
            }
        }

        public DateTime Date { get; set; }

        public double? Value { get; set; }

        public string CulturedText { get; set; } = default!;
    }
}
