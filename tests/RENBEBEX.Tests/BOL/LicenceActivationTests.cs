/*
 * Checks that LicenceActivationManager, built with a real Encryptor and Fake<T> proxies, answers a
 * malformed or empty key with InvalidFeatureCode. The activation repository, the feature cache and
 * the web feature manager must record no calls at all.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Security;
using RENBEBEX.BOL.Interfaces.Services.Infrastructure;
using RENBEBEX.BOL.Managers.Security;
using RENBEBEX.BOL.Services.Security;
using Xunit;

namespace RENBEBEX.Tests.BOL;

public class LicenceActivationTests
{
    /// <summary>
    /// The theory runs once for each InlineData key, including the empty string.
    /// </summary>
    [Theory]
    [InlineData("not-a-licence-key")]
    [InlineData("")]
    public async Task A_key_that_is_not_a_licence_key_is_refused_and_nothing_is_activated(string key)
    {
        var cache = Fake<IWebFeatureCacheManager>.Create();
        var activations = Fake<IActivationRepository>.Create();
        var features = Fake<IWebFeatureManager>.Create();
        var manager = new LicenceActivationManager(new Encryptor(), Fake<IMachineService>.Create().Instance,
            features.Instance, cache.Instance, activations.Instance, Fake<INotifyPackageFeatureUsage>.Create().Instance);

        var result = await manager.ActivateAsync("admin", new LicenceKey("ACME", key));

        Assert.Equal(ActivationStatus.InvalidFeatureCode, result.State);
        Assert.Empty(activations.Fake.Calls);
        Assert.Empty(cache.Fake.Calls);
        Assert.Empty(features.Fake.Calls);
    }
}
