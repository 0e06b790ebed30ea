/*
 * Trims the Premium, Professional and Standard packages in a feature package cache so that no more
 * users stay assigned than each package grants. It returns the codes of the packages that lost
 * users. Packages are checked in that fixed order, and the returned list keeps the same order.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Interfaces.Managers.Security;

namespace RENBEBEX.BOL.Managers.Security
{
    public class PackageCacheObjectProcessor : IPackageCacheObjectProcessor
    {
        #region Public

        public IEnumerable<PackageCode> Process(FeaturePackageCache cacheObject)
        {
            List<PackageCode> packageCodes = new();

            Package premium = GetOrCreate(cacheObject, PackageCode.Premium);
            if (ProcessUsers(premium))
            {
                packageCodes.Add(PackageCode.Premium);
            }

            Package professional = GetOrCreate(cacheObject, PackageCode.Professional);
            if (ProcessUsers(professional))
            {
                packageCodes.Add(PackageCode.Professional);
            }

            Package standard = GetOrCreate(cacheObject, PackageCode.Standard);
            if (ProcessUsers(standard))
            {
                packageCodes.Add(PackageCode.Standard);
            }

            return packageCodes;
        }

        #endregion

        #region Private

        /// <summary>
        /// Keeps the first Granted entries of AssignedTo. With Granted 2 and three assigned users,
        /// the third is dropped and true is returned; with two assigned, nothing is lost and false
        /// is returned.
        /// </summary>
        private bool ProcessUsers(Package package)
        {
            bool hasRemovedUsers = false;

            if (package.AssignedTo.Any())
            {
                if (package.AssignedTo.Count > package.Granted)
                {
                    hasRemovedUsers = true;
                }

                package.AssignedTo = package.AssignedTo.Take(package.Granted).ToList();
            }
            return hasRemovedUsers;
        }

        private Package GetOrCreate(FeaturePackageCache cacheObject, PackageCode packageCode)
        {
            // A package missing from the cache is created only for this check and is not added to
            // Packages.
            Package package = cacheObject.Packages.FirstOrDefault(x => x.Type == packageCode);
            if (package == null)
            {
                package = new Package { Type = packageCode };
            }
            return package;
        }

        #endregion
    }
}
