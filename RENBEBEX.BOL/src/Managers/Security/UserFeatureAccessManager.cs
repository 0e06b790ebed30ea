/*
 * Grants and revokes packages and individual features for users against the web feature cache.
 * Each change loads the current Package or Feature from the cache manager and edits its AssignedTo
 * list. It then persists the object through the web feature manager, writes an audit entry, clears
 * the cache and sends a usage notification, in that order. Granting a package first revokes every
 * package listed in the user's MainPackages. Read methods return user ids straight from the cached
 * objects.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Security;

namespace RENBEBEX.BOL.Managers.Security
{
    public class UserFeatureAccessManager : IUserFeatureAccessManager
    {
        #region Fields

        private readonly IWebFeatureCacheManager _webFeatureCacheManager;
        private readonly IWebFeatureManager _webFeatureManager;
        private readonly INotifyPackageFeatureUsage _notifyPackageFeatureUsage;
        private readonly IFeatureCacheObjectProcessor _featureCacheObjectProcessor;

        #endregion

        #region Constructors

        public UserFeatureAccessManager(
            IWebFeatureCacheManager webFeatureCacheManager,
            IWebFeatureManager webFeatureManager,
            INotifyPackageFeatureUsage notifyPackageFeatureUsage,
            IFeatureCacheObjectProcessor featureCacheObjectProcessor)
        {
            _webFeatureCacheManager = webFeatureCacheManager;
            _webFeatureManager = webFeatureManager;
            _notifyPackageFeatureUsage = notifyPackageFeatureUsage;
            _featureCacheObjectProcessor = featureCacheObjectProcessor;
        }

        #endregion

        #region Public

        public Task<UserFeatureAccess> GetUserFeatureAccessAsync(Guid userId)
        {
            return _webFeatureCacheManager.GetUserFeatureAccessAsync(userId);
        }

        /// <summary>
        /// A package absent from the cache yields an empty sequence rather than null.
        /// </summary>
        public async Task<IEnumerable<Guid>> GetAllUserIdsAsync(PackageCode package)
        {
            Package webPackage = await _webFeatureCacheManager.GetPackageAsync(package).ConfigureAwait(false);

            return webPackage != null
                ? webPackage.AssignedTo
                : Enumerable.Empty<Guid>();
        }

        public async Task<IEnumerable<Guid>> GetAllUserIdsAsync(FeatureCode feature)
        {
            Feature webFeature = await _webFeatureCacheManager.GetFeatureAsync(feature).ConfigureAwait(false);

            return webFeature != null
                ? webFeature.AssignedTo
                : Enumerable.Empty<Guid>();
        }

        /// <summary>
        /// Collects users assigned the feature directly plus users of every package that includes
        /// it. Distinct removes duplicates, so a user holding the feature both ways appears once.
        /// The result is deferred and is evaluated when enumerated.
        /// </summary>
        public async Task<IEnumerable<Guid>> GetUsersWithAccessToAsync(FeatureCode featureCode)
        {
            List<Guid> result = new List<Guid>();

            Feature feature = await _webFeatureCacheManager.GetFeatureAsync(featureCode).ConfigureAwait(false);
            if (feature != null)
            {
                result.AddRange(feature.AssignedTo);
            }

            IEnumerable<PackageCode> packageCodes = _featureCacheObjectProcessor.GetPackagesWhichHave(featureCode);

            foreach(PackageCode packageCode in packageCodes)
            {
                Package package = await _webFeatureCacheManager.GetPackageAsync(packageCode).ConfigureAwait(false);
                if (package != null)
                {
                    result.AddRange(package.AssignedTo);
                }
            }

            return result.Distinct();
        }

        /// <summary>
        /// Traced grant rule: with Granted 1 and nobody assigned, the user is added. With Granted 1
        /// and one other user assigned, nothing happens and no error is raised.
        /// MPDesktopPassthrough skips the count check, so its assignments can exceed Granted. A
        /// user who is already assigned is left as is.
        /// </summary>
        public async Task GrantAsync(UserPrincipalities userPrincipalities, PackageCode packageCode, UserPrincipalities actingUser)
        {
            Package package = await _webFeatureCacheManager.GetPackageAsync(packageCode).ConfigureAwait(false);
            // An uncached package starts with one seat, enough for this single grant.
            if (package == null)
            {
                package = new Package { Type = packageCode, Granted = 1 };
            }

            Guid userId = userPrincipalities.GetUserId();
            if (!package.AssignedTo.Contains(userId) &&
                (package.AssignedTo.Count < package.Granted || packageCode == PackageCode.MPDesktopPassthrough))
            {
                UserFeatureAccess userFeatureAccess = await _webFeatureCacheManager.GetUserFeatureAccessAsync(userId).ConfigureAwait(false);
                // Existing main packages are revoked, with awaited notifications, before the new
                // assignment is saved.
                foreach(PackageCode existingPackageCode in userFeatureAccess.MainPackages)
                {
                    await RevokeAsync(userPrincipalities, existingPackageCode, true, actingUser).ConfigureAwait(false);
                }

                package.AssignedTo.Add(userId);
                await _webFeatureManager.SaveAsync(package).ConfigureAwait(false);
                await _webFeatureManager.AuditAddAsync(packageCode, userId, actingUser).ConfigureAwait(false);
                // The cache is cleared after the save and the audit entry, so later reads through
                // the cache manager do not return the state held before this change.
                _webFeatureCacheManager.ClearCache();

                await _notifyPackageFeatureUsage.NotifyAsync(package).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Both public revoke overloads always await the notification.
        /// </summary>
        public async Task RevokeAsync(UserPrincipalities userPrincipalities, PackageCode packageCode, UserPrincipalities actingUser)
        {
            await RevokeAsync(userPrincipalities, packageCode, true, actingUser).ConfigureAwait(false);
        }

        public async Task RevokeAsync(UserPrincipalities userPrincipalities, FeatureCode featureCode, UserPrincipalities actingUser)
        {
            await RevokeAsync(userPrincipalities, featureCode, true, actingUser).ConfigureAwait(false);
        }

        /// <summary>
        /// Unlike packages, features have no exception to the seat count and revoke nothing else
        /// before assigning.
        /// </summary>
        public async Task GrantAsync(UserPrincipalities userPrincipalities, FeatureCode featureCode, UserPrincipalities actingUser)
        {
            Feature feature = await _webFeatureCacheManager.GetFeatureAsync(featureCode).ConfigureAwait(false);
            if (feature == null)
            {
                feature = new Feature { Type = featureCode, Granted = 1 };
            }

            Guid userId = userPrincipalities.GetUserId();
            if (!feature.AssignedTo.Contains(userId) && feature.AssignedTo.Count < feature.Granted)
            {
                feature.AssignedTo.Add(userId);
                await _webFeatureManager.SaveAsync(feature).ConfigureAwait(false);
                await _webFeatureManager.AuditAddAsync(featureCode, userId, actingUser).ConfigureAwait(false);
                _webFeatureCacheManager.ClearCache();

                await _notifyPackageFeatureUsage.NotifyAsync(feature).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Revokes with notifications that are not awaited, so the loops move on without waiting
        /// for each one. Access is read once up front, and each revoke then reloads its own package
        /// or feature.
        /// </summary>
        public async Task RevokeAllAsync(UserPrincipalities userPrincipalities, UserPrincipalities actingUser)
        {
            UserFeatureAccess userFeatureAccess = await GetUserFeatureAccessAsync(userPrincipalities.GetUserId()).ConfigureAwait(false);

            foreach(PackageCode packageCode in userFeatureAccess.MainPackages)
            {
                await RevokeAsync(userPrincipalities, packageCode, false, actingUser).ConfigureAwait(false);
            }

            foreach(FeatureCode featureCode in userFeatureAccess.DirectFeatures)
            {
                await RevokeAsync(userPrincipalities, featureCode, false, actingUser).ConfigureAwait(false);
            }
        }

        #endregion

        #region Private

        /// <summary>
        /// Does nothing when the feature is not cached or the user is not assigned, so a second
        /// revoke for the same user changes nothing.
        /// </summary>
        private async Task RevokeAsync(UserPrincipalities userPrincipalities, FeatureCode featureCode, bool asyncNotify, UserPrincipalities actingUser)
        {
            Feature feature = await _webFeatureCacheManager.GetFeatureAsync(featureCode).ConfigureAwait(false);

            Guid userId = userPrincipalities.GetUserId();
            if (feature != null && feature.AssignedTo.Contains(userId))
            {
                feature.AssignedTo.Remove(userId);
                await _webFeatureManager.SaveAsync(feature).ConfigureAwait(false);
                await _webFeatureManager.AuditRemoveAsync(featureCode, userId, actingUser).ConfigureAwait(false);
                _webFeatureCacheManager.ClearCache();

                if (asyncNotify)
                {
                    await _notifyPackageFeatureUsage.NotifyAsync(feature).ConfigureAwait(false);
                }
                else
                {
                    // The notification task is discarded, not awaited. It keeps running after this
                    // method returns, and any exception it raises is not observed here.
                    _ = _notifyPackageFeatureUsage.NotifyAsync(feature).ConfigureAwait(false);
                }
            }
        }

        /// <summary>
        /// Follows the same steps as the feature overload, applied to a package: remove the user,
        /// save, audit the removal, clear the cache, notify.
        /// </summary>
        private async Task RevokeAsync(UserPrincipalities userPrincipalities, PackageCode packageCode, bool asyncNotify, UserPrincipalities actingUser)
        {
            Package package = await _webFeatureCacheManager.GetPackageAsync(packageCode).ConfigureAwait(false);

            Guid userId = userPrincipalities.GetUserId();
            if (package != null && package.AssignedTo.Contains(userId))
            {
                package.AssignedTo.Remove(userId);
                await _webFeatureManager.SaveAsync(package).ConfigureAwait(false);
                await _webFeatureManager.AuditRemoveAsync(packageCode, userId, actingUser).ConfigureAwait(false);
                _webFeatureCacheManager.ClearCache();

                if (asyncNotify)
                {
                    await _notifyPackageFeatureUsage.NotifyAsync(package).ConfigureAwait(false);
                }
                else
                {
                    _ = _notifyPackageFeatureUsage.NotifyAsync(package).ConfigureAwait(false);
                }
            }
        }

        #endregion
    }
}
