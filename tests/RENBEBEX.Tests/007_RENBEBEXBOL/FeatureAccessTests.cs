using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Security;
using Xunit;

namespace RENBEBEX.Tests.BOL;

/// <summary>Features the web app checks stay refused unless the licence data grants them.</summary>
public class FeatureAccessTests
{
    [Fact]
    public void A_web_app_feature_is_refused_until_the_licence_grants_it()
    {
        var access = new UserFeatureAccess(Guid.NewGuid());
        access.Features.Add(new FeatureAccess { FeatureCode = FeatureCode.Dashboard });

        Assert.False(access.HasAccessTo(FeatureCode.Feld, false));
        Assert.False(access.HasPackage(PackageCode.PrinoNex));

        access.Features.Add(new FeatureAccess { FeatureCode = FeatureCode.Feld });
        Assert.True(access.HasAccessTo(FeatureCode.Feld, false));
        Assert.False(access.HasAccessTo(FeatureCode.Feld, true));
    }

    [Fact]
    public void Feature_and_package_codes_are_distinct_numbers_for_the_audit_dictionary()
    {
        var numbers = Enum.GetValues<FeatureCode>().Select(x => (int)x)
            .Concat(Enum.GetValues<PackageCode>().Select(x => (int)x)).ToList();

        Assert.Equal(numbers.Count, numbers.Distinct().Count());
    }
}
