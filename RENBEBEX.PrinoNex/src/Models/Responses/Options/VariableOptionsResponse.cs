/*
 * Holds variable defaults: a less-than multiplier and maximum lengths for long and short names.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Options
{
    public class VariableOptionsResponse
    {
        public double DefaultLessThanMultiplier { get; set; }
        public int LongNameMaxLength { get; set; }
        public int ShortNameMaxLength { get; set; }
    }
}
