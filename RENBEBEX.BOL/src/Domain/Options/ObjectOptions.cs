/*
 * Holds one double, the default less-than multiplier, zero unless set.
 */
namespace RENBEBEX.BOL.Domain.Options
{
    public class ObjectOptions
    {
        public double DefaultLessThanMultiplier { get; set; }
    }
}
