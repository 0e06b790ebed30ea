/*
 * Replaces a bundle's orderer with AsIsBundleOrderer so its files stay in include order.
 */
using System.Web.Optimization;

namespace RENBEBEX.PrinoNex
{
    internal static class BundleExtensions
    {
        public static Bundle ForceOrdered(this Bundle sb)
        {
            sb.Orderer = new AsIsBundleOrderer();
            return sb;
        }
    }
}
