using System.Collections.Generic;
using System.Web.Optimization;

namespace RENBEBEX.PrinoNex
{
    /// <Summary>
    ///  Leaves the bundle files in the order they were included.
    /// </Summary>
    /// <remarks>
    /// Applied by <see cref="BundleExtensions.ForceOrdered"/> to keep jquery and bootstrap ordered properly
    /// </remarks>
    class AsIsBundleOrderer : IBundleOrderer
    {
        /// <summary>
        /// Files stay in Include order, so scripts that depend on others, such as bootstrap on
        /// jquery, load after them.
        /// </summary>
        public IEnumerable<BundleFile> OrderFiles(BundleContext context, IEnumerable<BundleFile> files)
        {
            return files;
        }
    }

}
