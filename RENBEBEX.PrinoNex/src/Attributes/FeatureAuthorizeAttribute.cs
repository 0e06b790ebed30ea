using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.PrinoNex.Domain.Infrastructure.AuthorizationPolicies;
using Microsoft.AspNetCore.Authorization;

namespace RENBEBEX.PrinoNex.Attributes;

/// <summary>
/// Requires a signed-in user whose licensed features include the codes, all of them (And, the
/// default) or any one (Or). The check is made by FeaturePolicyHandler through the feature check
/// manager; a refusal redirects to /FeatureNotEnabled.
/// </summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = true, Inherited = true)]
public class FeatureAuthorizeAttribute : AuthorizeAttribute
{
    public const string PolicyPrefix = "FeaturePolicy";

    private readonly FeatureCode[] _featureCodes;
    private BooleanCondition _condition;

    public FeatureAuthorizeAttribute(params FeatureCode[] featureCodes)
    {
        _featureCodes = featureCodes ?? Array.Empty<FeatureCode>();
        Condition = BooleanCondition.And;
    }

    public FeatureCode[] FeatureCodes => _featureCodes;

    public BooleanCondition Condition
    {
        get => _condition;
        set
        {
            _condition = value;
            Policy = PolicyPrefix + new FeaturePolicy { FeatureCodes = _featureCodes.ToList(), Condition = value };
        }
    }
}
