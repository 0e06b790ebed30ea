/*
 * Holds the default less-than multiplier for objects as a double.
 */
namespace RENBEBEX.PrinoNex.Models.Responses.Options
{
    public class ObjectOptionsResponse
    {
        public double DefaultLessThanMultiplier { get; set; }
    }
}
