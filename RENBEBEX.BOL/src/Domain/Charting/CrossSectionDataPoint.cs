/*
 * One named point with a string y category, a numeric x value and a long Order value.
 */
namespace RENBEBEX.BOL.Domain.Charting
{
    public class CrossSectionDataPoint
    {
        public string YValue { get; set; } = string.Empty;
        public double XValue { get; set; }
        public string Name { get; set; } = string.Empty;
        public long Order { get; set; }
    }
}
