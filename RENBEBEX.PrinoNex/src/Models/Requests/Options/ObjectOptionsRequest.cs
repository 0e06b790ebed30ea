/*
 * Holds one multiplier value, zero on a new instance and unchecked here.
 */
namespace RENBEBEX.PrinoNex.Models.Requests.Options
{
    public class ObjectOptionsRequest
    {
        public double DefaultLessThanMultiplier { get; set; }
    }
}
