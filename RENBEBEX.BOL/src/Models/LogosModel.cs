/*
 * Pairs an icon-sized logo with a full-size logo; either may be left null.
 */
namespace RENBEBEX.BOL.Models
{
    public class LogosModel
    {
        public Logo Icon { get; set; }

        public Logo FullSize { get; set; }
    }
}
