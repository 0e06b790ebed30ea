/*
 * Records which features and packages one user holds and answers access queries over them. Every
 * feature query first splits Features by FromPassthrough: with usingPassthrough true, only
 * passthrough-sourced entries count, and only once HasPassthroughAccess is set; otherwise only
 * non-passthrough entries count. AddPackage sets that flag for the MPDesktopPassthrough package,
 * so packages should be added before passthrough queries run.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Extensions;

namespace RENBEBEX.BOL.Domain.Security;

public class UserFeatureAccess
{
    public UserFeatureAccess(Guid userId)
    {
        UserId = userId;
    }

    public Guid UserId { get; set; }
    public bool HasPassthroughAccess { get; set; }
    public ICollection<FeatureAccess> Features { get; set; } = [];
    public ICollection<PackageCode> Packages { get; set; } = [];

    /// <summary>
    /// Returns false for a passthrough query whenever HasPassthroughAccess is false, even if
    /// passthrough features are present.
    /// </summary>
    public bool HasFeatures(bool usingPassthrough)
    {
        var feats = Features;
        if (usingPassthrough)
        {
            feats = Features.Where(x => x.FromPassthrough && HasPassthroughAccess).ToList();
        }
        else
        {
            feats = Features.Where(x => !x.FromPassthrough).ToList();
        }

        return feats.Any();
    }

    public IEnumerable<FeatureCode> GetFeatureCodes(bool usingPassthrough)
    {
        IEnumerable<FeatureAccess> feats;

        if (usingPassthrough)
        {
            feats = Features.Where(x => x.FromPassthrough && HasPassthroughAccess);
        }
        else
        {
            feats = Features.Where(x => !x.FromPassthrough);
        }

        return feats.Select(x => x.FeatureCode);
    }

    public bool HasPackage(PackageCode package)
    {
        return Packages.Any(x => x == package);
    }

    public bool HasAccessTo(FeatureCode featureCode, bool usingPassthrough)
    {
        IEnumerable<FeatureAccess> feats;
        if (usingPassthrough)
        {
            feats = Features.Where(x => x.FromPassthrough && HasPassthroughAccess);
        }
        else
        {
            feats = Features.Where(x => !x.FromPassthrough);
        }

        return feats.Any(x => x.FeatureCode == featureCode);
    }

    public bool CanOnlyAccess(FeatureCode featureCode, bool usingPassthrough)
    {
        IEnumerable<FeatureAccess> feats;

        if (usingPassthrough)
        {
            feats = Features.Where(x => x.FromPassthrough && HasPassthroughAccess);
        }
        else
        {
            feats = Features.Where(x => !x.FromPassthrough);
        }

        // Example: feature A (direct) and feature B (passthrough) with usingPassthrough false
        // filter to {A}, so the count is 1 and the result is true for A and false for B. The
        // filter is lazy and runs once per enumeration.
        var count = feats.Count();
        return count == 1 && feats.Any(x => x.FeatureCode == featureCode);
    }

    /// <summary>
    /// Ignores HasPassthroughAccess; empty Features returns false, and any single non-passthrough
    /// entry makes it false.
    /// </summary>
    public bool CanOnlyAccessPassthrough()
    {
        if (Features.Count == 0 || Features.Any(x => !x.FromPassthrough))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Filtered only by IndirectAccess, not by passthrough source.
    /// </summary>
    public IEnumerable<FeatureCode> DirectFeatures => Features.Where(x => x.IndirectAccess == false).Select(x => x.FeatureCode);

    public IEnumerable<PackageCode> MainPackages => Packages.Where(x => x != PackageCode.MPDesktopPassthrough);

    public bool HasOneFeatureOnly(bool usingPassthrough)
    {
        IEnumerable<FeatureAccess> feats;

        if (usingPassthrough)
        {
            feats = Features.Where(x => x.FromPassthrough && HasPassthroughAccess);
        }
        else
        {
            feats = Features.Where(x => !x.FromPassthrough);
        }

        return feats.Count() == 1;
    }

    public FeatureAccess GetSingleFeature(bool usingPassthrough)
    {
        IEnumerable<FeatureAccess> feats;

        if (usingPassthrough)
        {
            feats = Features.Where(x => x.FromPassthrough && HasPassthroughAccess);
        }
        else
        {
            feats = Features.Where(x => !x.FromPassthrough);
        }

        // First throws InvalidOperationException when the filter leaves nothing; with several
        // matches it returns the earliest, so check HasOneFeatureOnly first.
        return feats.First();
    }

    public void AddFeatures(params FeatureAccess[] featureAccess)
    {
        Features.AddRange(featureAccess);
    }

    public void AddPackage(PackageCode package)
    {
        // Duplicates are not checked, and the flag below is only ever set, never cleared.
        Packages.Add(package);
        if (package == PackageCode.MPDesktopPassthrough)
        {
            HasPassthroughAccess = true;
        }
    }
}
