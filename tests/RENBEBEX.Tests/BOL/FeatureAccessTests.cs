/*
 * Tests licence-driven feature access: lookups on UserFeatureAccess, whether FeatureCode and
 * PackageCode numbers are unique, PassthroughRequestManager refusing an invalid session, and
 * UserFeatureAccessManager revoking a feature the user never had. Dependencies are Fake<T> proxies
 * whose recorded Calls lists show that nothing downstream was touched.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Domain.Infrastructure;
using RENBEBEX.BOL.Interfaces.Managers.Passthrough;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Managers.Security;
using Xunit;

namespace RENBEBEX.Tests.BOL;

/// <summary>Features the web app checks stay refused unless the licence data grants them.</summary>
public class FeatureAccessTests
{
    [Fact]
    public void A_web_app_feature_is_refused_until_the_licence_grants_it()
    {
        // The access starts with Dashboard only, so Feld and every package are missing.
        var access = new UserFeatureAccess(Guid.NewGuid());
        access.Features.Add(new FeatureAccess { FeatureCode = FeatureCode.Dashboard });

        Assert.False(access.HasAccessTo(FeatureCode.Feld, false));
        Assert.False(access.HasPackage(PackageCode.PrinoNex));

        access.Features.Add(new FeatureAccess { FeatureCode = FeatureCode.Feld });
        Assert.True(access.HasAccessTo(FeatureCode.Feld, false));
        // Passing true refuses Feld even after it has been granted with false.
        Assert.False(access.HasAccessTo(FeatureCode.Feld, true));
    }

    [Fact]
    public void Feature_and_package_codes_are_distinct_numbers_for_the_audit_dictionary()
    {
        // Both enums' values are merged as ints. An equal Distinct count means no number repeats,
        // whether within one enum or across the two.
        var numbers = Enum.GetValues<FeatureCode>().Select(x => (int)x)
            .Concat(Enum.GetValues<PackageCode>().Select(x => (int)x)).ToList();

        Assert.Equal(numbers.Count, numbers.Distinct().Count());
    }

    [Fact]
    public async Task An_invalid_pass_through_session_creates_no_user_and_grants_no_package_or_role()
    {
        var sessions = Fake<IPassThroughSessionManager>.Create();
        // The loaded session answers IsValid false.
        sessions.Fake.Answers["LoadAsync"] = _ => new PassthroughSessionDetails { IsValid = false, UserName = "desk" };
        var principalities = Fake<IUserPrincipalityFactory>.Create();
        var editing = Fake<IUserEditingManager>.Create();
        var access = Fake<IUserFeatureAccessManager>.Create();
        var roles = Fake<IRoleManager>.Create();
        var manager = new PassthroughRequestManager(sessions.Instance, principalities.Instance, editing.Instance,
            Fake<IFeatureCheckManager>.Create().Instance, access.Instance, Fake<IAppSettings>.Create().Instance,
            roles.Instance, Fake<IUserManager>.Create().Instance);

        var session = await manager.AuthorizeAsync(new PassthroughDetails(), true, "desk");

        Assert.False(session.IsValid);
        // All four proxies' call lists must be empty: no principal built, no user edited, and no
        // feature or role granted.
        Assert.Empty(principalities.Fake.Calls.Concat(editing.Fake.Calls).Concat(access.Fake.Calls).Concat(roles.Fake.Calls));
    }

    [Fact]
    public async Task Revoking_a_feature_the_licence_does_not_hold_changes_nothing()
    {
        var features = Fake<IWebFeatureManager>.Create();
        var manager = Faked.Build<UserFeatureAccessManager>(features.Instance);
        // The user holds no features and an empty role dictionary.
        var user = new UserPrincipalities(new GatewayUser { Id = Guid.NewGuid() }, [], new Dictionary<int, UserRole>(), 0, false);

        await manager.RevokeAsync(user, FeatureCode.Feld, user);

        // No recorded call on the web feature manager means the revoke changed nothing.
        Assert.Empty(features.Fake.Calls);
    }
}
