/*
 * Checks that a superuser sign-in needing today's password refuses with NotSupportedException
 * before it touches any user, role or personal-settings manager. Each manager records its calls,
 * so the empty call lists prove nothing was created or changed.
 */
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Security;
using RENBEBEX.PrinoNex.login;
using Xunit;
using Faked = RENBEBEX.Tests.BOL;

namespace RENBEBEX.Tests.Web
{
    public class SuperuserAccountTests
    {
        [Fact]
        public async Task SuperuserSignIn_TodaysPasswordCannotBeMadeHere_SoNoAccountIsCreatedOrChanged()
        {
            var activations = Faked.Fake<IActivationRepository>.Create();
            // Gives the activation lookup a licence, so the refusal does not come from a missing
            // activation.
            activations.Fake.Answers["GetLastAsync"] = _ => new LicenceActivation { LicenceKey = new LicenceKey("ACME", "key") };
            var users = Faked.Fake<IUserManager>.Create();
            var roles = Faked.Fake<IRoleManager>.Create();
            var settings = Faked.Fake<IUserPersonalSettingsManager>.Create();
            var management = new SuperuserAccountManagement(activations.Instance, users.Instance, roles.Instance, settings.Instance);
            var principalities = new UserPrincipalities(new GatewayUser { Id = Guid.NewGuid() }, [], new Dictionary<int, UserRole>(), 1, false);

            await Assert.ThrowsAsync<NotSupportedException>(() => management.UpdateSuperuserAccountWithTodaysPasswordAsync(principalities));

            // An empty call list means not even a read was made on that manager.
            Assert.Empty(users.Fake.Calls);
            Assert.Empty(roles.Fake.Calls);
            Assert.Empty(settings.Fake.Calls);
        }
    }
}
