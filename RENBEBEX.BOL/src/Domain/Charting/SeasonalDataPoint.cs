/*
 * One named seasonal point with integer x, double y and an Order value.
 */
namespace RENBEBEX.BOL.Domain.Charting
{
    public class SeasonalDataPoint
    {
        public int XValue { get; set; }
        public double YValue { get; set; }
        public string Name { get; set; } = string.Empty;
        public long Order { get; set; }
    }
}
