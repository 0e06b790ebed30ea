/*
 * One summary series entry with an id, a name, a colour, decimal places and its data in JSONData.
 */
namespace RENBEBEX.BOL.Domain.Charting
{
    public class SummaryChartDataPoint
    {
        public int SeriesId { get; set; }
        public string Name { get; set; }
        public string Colour { get; set; }
        public int DecimalPlaces { get; set; }
        public string JSONData { get; set; }
    }
}
