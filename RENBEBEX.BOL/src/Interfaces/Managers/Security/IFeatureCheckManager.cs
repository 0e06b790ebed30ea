/*
 * Async contract that checks a user's feature access: it returns the full access set or the user
 * ids for a feature, and tests whether a user holds given feature codes.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Security;

public interface IFeatureCheckManager
{
    Task<UserFeatureAccess> GetUserFeatureAccessAsync(UserPrincipalities userPrincipalities);

    Task<IEnumerable<Guid>> GetUserIdsAsync(FeatureCode featureCode);

    /// <summary>
    /// Takes a params array, so call sites can list feature codes inline.
    /// </summary>
    Task<bool> HasAccessAsync(UserPrincipalities userPrincipalities, params FeatureCode[] featureCodes);

    /// <summary>
    /// Uses a params collection of IEnumerable, which needs a recent C# version; BooleanCondition
    /// chooses how the codes are combined.
    /// </summary>
    Task<bool> HasAccessAsync(UserPrincipalities userPrincipalities, BooleanCondition condition, params IEnumerable<FeatureCode> featureCodes);
}
