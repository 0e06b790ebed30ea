/*
 * Answers feature-access questions for the current user by loading their UserFeatureAccess through
 * IUserFeatureAccessManager and testing codes against it, passing on whether the request comes
 * from passthrough.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Security;

namespace RENBEBEX.BOL.Managers.Security;

public class FeatureCheckManager : IFeatureCheckManager
{
    private readonly IUserFeatureAccessManager _userFeatureAccessManager;

    public FeatureCheckManager(IUserFeatureAccessManager userFeatureAccessManager)
    {
        _userFeatureAccessManager = userFeatureAccessManager;
    }

    public Task<UserFeatureAccess> GetUserFeatureAccessAsync(UserPrincipalities userPrincipalities)
    {
        return _userFeatureAccessManager.GetUserFeatureAccessAsync(userPrincipalities.GetUserId());
    }

    public Task<IEnumerable<Guid>> GetUserIdsAsync(FeatureCode featureCode)
    {
        return _userFeatureAccessManager.GetAllUserIdsAsync(featureCode);
    }

    /// <summary>
    /// The params array overload requires every listed code.
    /// </summary>
    public Task<bool> HasAccessAsync(UserPrincipalities userPrincipalities, params FeatureCode[] featureCodes)
    {
        return HasAccessAsync(userPrincipalities, BooleanCondition.And, featureCodes);
    }

    /// <summary>
    /// Example: codes [A, B] for a user holding only B return false under And, since the miss on A
    /// breaks out at once. Under Or they return true, since a miss never clears a grant already
    /// found. With no codes at all, the answer comes from HasFeatures instead.
    /// </summary>
    public async Task<bool> HasAccessAsync(UserPrincipalities userPrincipalities, BooleanCondition condition, params IEnumerable<FeatureCode> featureCodes)
    {
        var userFeatures = await _userFeatureAccessManager.GetUserFeatureAccessAsync(userPrincipalities.GetUserId()).ConfigureAwait(false);
        var hasAccess = false;
        if (featureCodes.Any())
        {
            foreach (var featureCode in featureCodes)
            {
                if (userFeatures.HasAccessTo(featureCode, userPrincipalities.FromPassthrough()))
                {
                    hasAccess = true;
                }
                else if (condition == BooleanCondition.And)
                {
                    hasAccess = false;
                    break;
                }
            }
        }
        else
        {
            hasAccess = userFeatures.HasFeatures(userPrincipalities.FromPassthrough());
        }

        return hasAccess;
    }
}
