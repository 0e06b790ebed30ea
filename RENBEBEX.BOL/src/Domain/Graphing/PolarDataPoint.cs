/*
 * Polar data holder: minimum always set, maximum nullable, plus decimal places and data text.
 */
namespace RENBEBEX.BOL.Domain.Graphing
{
    public class PolarDataPoint
    {
        public decimal VariableMinValue { get; set; }
        public decimal? VariableMaxValue { get; set; }
        public int DecimalPlaces { get; set; }
        public string? Data { get; set; }
    }
}
