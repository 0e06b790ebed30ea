/*
 * Holds polar chart settings: a required decimal min, an optional max, a decimal places count and
 * optional JSON text.
 */
namespace RENBEBEX.DAL.Results.Charting
{
    public class GetPolarDataPointResult
    {
        public decimal VariableMin { get; set; }
        public decimal? VariableMax { get; set; }
        public int DecimalPlaces { get; set; }
        public string? JSONData { get; set; }
    }
}
