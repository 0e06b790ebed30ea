/*
 * Turns a FeaturePackageCache's licence rows into per-user access entries, and reports which
 * individual features have more users assigned than granted. Process changes the cache it is
 * given: it trims each feature's AssignedTo to its Granted count and adds find-or-create entries
 * to cache.UsersAccess from both feature rows and package rows. Package rows expand through the
 * fixed tables in GetFeatures. GetPackagesWhichHave reads the same tables to answer the reverse
 * question of which packages contain a given feature.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Interfaces.Managers.Security;

namespace RENBEBEX.BOL.Managers.Security;

public class FeatureCacheObjectProcessor : IFeatureCacheObjectProcessor
{
    /// <summary>
    /// Features are handled before packages, and only features are trimmed here; each package's
    /// AssignedTo list is used as it stands. The returned list holds one entry per overused feature
    /// row, so two rows of the same type can both appear.
    /// </summary>
    public IEnumerable<FeatureCode> Process(FeaturePackageCache featurePackageCache)
    {
        var overusedFeatures = new List<FeatureCode>();
        foreach (var feature in featurePackageCache.Features)
        {
            // Example: five users assigned with Granted 3 reports the feature as overused. The
            // Take below then keeps the first three in list order, and the last two get no access
            // from this row.
            if (feature.AssignedTo.Count > feature.Granted)
            {
                overusedFeatures.Add(feature.Type);
            }

            // The trimmed list replaces AssignedTo on the cache object, so callers that later save
            // this feature see only the kept users. A zero or negative Granted leaves the list
            // empty.
            feature.AssignedTo = feature.AssignedTo.Take(feature.Granted).ToList();
            foreach (var userId in feature.AssignedTo)
            {
                AddToUser(featurePackageCache, feature.Type, userId);
            }
        }
        // A package code with no case in GetFeatures contributes an empty feature list, so its
        // users gain only the package itself.
        foreach (var package in featurePackageCache.Packages)
        {
            foreach (var userId in package.AssignedTo)
            {
                AddToUser(featurePackageCache, package.Type, userId);
            }
        }

        return overusedFeatures;
    }

    /// <summary>
    /// Walks every PackageCode value and keeps those whose table lists the feature without
    /// FromPassthrough set. Example: Compliance yields Premium and Professional.
    /// MPDesktopPassthrough is never returned because every entry in its table is flagged
    /// FromPassthrough, and Standard's table lacks Compliance.
    /// </summary>
    public IEnumerable<PackageCode> GetPackagesWhichHave(FeatureCode feature)
    {
        var packageCodes = System.Enum.GetValues(typeof(PackageCode));
        var packages = new List<PackageCode>();
        foreach (PackageCode package in packageCodes)
        {
            if (GetFeatures(package).Any(x => !x.FromPassthrough && x.FeatureCode == feature))
            {
                packages.Add(package);
            }
        }

        return packages;
    }

    private void AddToUser(FeaturePackageCache cache, FeatureCode feature, Guid userId)
    {
        // FeatureCode.None rows assign nothing to users, though Process can still report them as
        // overused.
        if (feature != FeatureCode.None)
        {
            // Direct grants leave IndirectAccess and FromPassthrough unset, which is what
            // separates them from entries copied out of a package table.
            GetUserAccess(cache, userId).AddFeatures(new[] { new FeatureAccess{FeatureCode = feature} });
        }
    }

    /// <summary>
    /// Find-or-create keeps one UserFeatureAccess per user id, so a user named by several features
    /// and packages collects everything on the same entry. New entries are appended to the cache's
    /// own list.
    /// </summary>
    private UserFeatureAccess GetUserAccess(FeaturePackageCache cache, Guid userId)
    {
        var user = cache.UsersAccess.FirstOrDefault(x => x.UserId == userId);
        if (user == null)
        {
            user = new UserFeatureAccess(userId);
            cache.UsersAccess.Add(user);
        }

        return user;
    }

    /// <summary>
    /// Records the package on the user and then copies its whole feature table, so a package user
    /// gains every listed feature whatever any feature row's Granted count is.
    /// </summary>
    private void AddToUser(FeaturePackageCache cache, PackageCode package, Guid userId)
    {
        var user = GetUserAccess(cache, userId);
        user.AddPackage(package);
        user.AddFeatures(GetFeatures(package));
    }

    /// <summary>
    /// Fixed package-to-feature tables in which every entry is marked IndirectAccess. A new array
    /// of new FeatureAccess objects is built on each call, so one caller's result shares no objects
    /// with another's.
    /// </summary>
    private FeatureAccess[] GetFeatures(PackageCode package)
    {
        switch (package)
        {
            case PackageCode.Premium:
                return new[]
                {
                    new FeatureAccess{IndirectAccess = true, FeatureCode = FeatureCode.ActionCentre},
                    new FeatureAccess{IndirectAccess = true, FeatureCode = FeatureCode.Calendar},
                    new FeatureAccess{IndirectAccess = true, FeatureCode = FeatureCode.Compliance},
                    new FeatureAccess{IndirectAccess = true, FeatureCode = FeatureCode.ContactsAndAlerts},
                    new FeatureAccess{IndirectAccess = true, FeatureCode = FeatureCode.Dashboard},
                    new FeatureAccess{IndirectAccess = true, FeatureCode = FeatureCode.EmailProcessor},
                    new FeatureAccess{IndirectAccess = true, FeatureCode = FeatureCode.FileImport},
                    new FeatureAccess{IndirectAccess = true, FeatureCode = FeatureCode.Graphing},
                    new FeatureAccess{IndirectAccess = true, FeatureCode = FeatureCode.Importers},
                    new FeatureAccess{IndirectAccess = true, FeatureCode = FeatureCode.ImportLog},
                    new FeatureAccess{IndirectAccess = true, FeatureCode = FeatureCode.ManualDataEntry},
                    new FeatureAccess{IndirectAccess = true, FeatureCode = FeatureCode.MappingTab},
                    new FeatureAccess{IndirectAccess = true, FeatureCode = FeatureCode.MonitoringSchedules},
                    new FeatureAccess{IndirectAccess = true, FeatureCode = FeatureCode.ObjectManagement},
                    new FeatureAccess{IndirectAccess = true, FeatureCode = FeatureCode.Obligations},
                    new FeatureAccess{IndirectAccess = true, FeatureCode = FeatureCode.Policies},
                    new FeatureAccess{IndirectAccess = true, FeatureCode = FeatureCode.ScheduledTasks},
                    new FeatureAccess{IndirectAccess = true, FeatureCode = FeatureCode.Reports},
                    new FeatureAccess{IndirectAccess = true, FeatureCode = FeatureCode.Exports},
                    new FeatureAccess{IndirectAccess = true, FeatureCode = FeatureCode.DocumentManager},
                    new FeatureAccess{IndirectAccess = true, FeatureCode = FeatureCode.Calculations}
                };
            case PackageCode.Professional:
                return new[]
                {
                    new FeatureAccess{IndirectAccess = true, FeatureCode = FeatureCode.Calendar},
                    new FeatureAccess{IndirectAccess = true, FeatureCode = FeatureCode.Compliance},
                    new FeatureAccess{IndirectAccess = true, FeatureCode = FeatureCode.Graphing},
                    new FeatureAccess{IndirectAccess = true, FeatureCode = FeatureCode.ManualDataEntry},
                    new FeatureAccess{IndirectAccess = true, FeatureCode = FeatureCode.MappingTab},
                    new FeatureAccess{IndirectAccess = true, FeatureCode = FeatureCode.FileImport},
                    new FeatureAccess{IndirectAccess = true, FeatureCode = FeatureCode.ImportLog},
                    new FeatureAccess{IndirectAccess = true, FeatureCode = FeatureCode.ObjectManagement},
                    new FeatureAccess{IndirectAccess = true, FeatureCode = FeatureCode.ContactsAndAlerts},
                    new FeatureAccess{IndirectAccess = true, FeatureCode = FeatureCode.Reports},
                    new FeatureAccess{IndirectAccess = true, FeatureCode = FeatureCode.Exports},
                    new FeatureAccess{IndirectAccess = true, FeatureCode = FeatureCode.Dashboard},
                    new FeatureAccess{IndirectAccess = true, FeatureCode = FeatureCode.DocumentManager}
                };
            case PackageCode.Standard:
                return new[]
                {
                    new FeatureAccess{IndirectAccess = true, FeatureCode = FeatureCode.Graphing},
                    new FeatureAccess{IndirectAccess = true, FeatureCode = FeatureCode.ManualDataEntry},
                    new FeatureAccess{IndirectAccess = true, FeatureCode = FeatureCode.Reports},
                    new FeatureAccess{IndirectAccess = true, FeatureCode = FeatureCode.Exports},
                    new FeatureAccess{IndirectAccess = true, FeatureCode = FeatureCode.Dashboard}
                };
            // Only this table sets FromPassthrough, which GetPackagesWhichHave filters out.
            case PackageCode.MPDesktopPassthrough:
                return new[]
                {
                    new FeatureAccess{FromPassthrough = true, IndirectAccess = true, FeatureCode = FeatureCode.ActionCentre},
                    new FeatureAccess{FromPassthrough = true, IndirectAccess = true, FeatureCode = FeatureCode.EmailProcessor},
                    new FeatureAccess{FromPassthrough = true, IndirectAccess = true, FeatureCode = FeatureCode.Compliance},
                    new FeatureAccess{FromPassthrough = true, IndirectAccess = true, FeatureCode = FeatureCode.Obligations},
                    new FeatureAccess{FromPassthrough = true, IndirectAccess = true, FeatureCode = FeatureCode.ObjectManagement},
                    new FeatureAccess{FromPassthrough = true, IndirectAccess = true, FeatureCode = FeatureCode.Policies},
                    new FeatureAccess{FromPassthrough = true, IndirectAccess = true, FeatureCode = FeatureCode.FileImport},
                    new FeatureAccess{FromPassthrough = true, IndirectAccess = true, FeatureCode = FeatureCode.Dashboard}
                };
            // Any other code, including PackageCode.None, yields an empty array rather than an
            // error.
            default:
                return System.Array.Empty<FeatureAccess>();
        }
    }
}
