/*
 * Single default multiplier for less-than values; zero unless the client sends one.
 */
namespace RENBEBEX.PrinoNex.Models.Api.Request.Options
{
    public class ObjectOptionsRequest
    {
        public double DefaultLessThanMultiplier { get; set; }
    }
}
