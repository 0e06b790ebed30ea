/*
 * Checks that a field sign-in can be refused even after the password is accepted.
 * AuthenticationManager gets a sign-in manager that reports success for any password and records
 * sign-outs. It also gets a feature checker that answers with one user id and false for everything
 * else. The test expects a login that is not logged in and a session that was signed out again.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Identity;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.DAL.Gateway.Entities.Users;
using RENBEBEX.PrinoNex.Managers.Security;
using Xunit;

namespace RENBEBEX.Tests.Web
{
    public class AuthenticationManagerTests
    {
        /// <summary>Identity's sign-in manager with every password taken as right; it notes a sign-out.</summary>
        private class SignIns() : SignInManager<AspNetUser>(
            new UserManager<AspNetUser>(Fake<IUserStore<AspNetUser>>.Create((m, a) => Task.FromResult(new AspNetUser())), null, null, null, null, null, null, null, null),
            new HttpContextAccessor(), Fake<IUserClaimsPrincipalFactory<AspNetUser>>.Create((m, a) => null), null, null, null, null)
        {
            /// <summary>
            /// Set only by SignOutAsync, so after the call it is true exactly when the manager
            /// signed out.
            /// </summary>
            public bool SignedOut { get; private set; }

            /// <summary>
            /// Success for any user and password, so the refusal the test expects cannot come from
            /// the password check.
            /// </summary>
            public override Task<SignInResult> PasswordSignInAsync(AspNetUser user, string password, bool isPersistent, bool lockoutOnFailure) => Task.FromResult(SignInResult.Success);

            public override Task SignOutAsync()
            {
                SignedOut = true;
                return Task.CompletedTask;
            }
        }

        [Fact]
        public async Task FieldSignIn_OfAUserWithoutWorkOrders_IsSignedOutAgain()
        {
            var signIns = new SignIns();
            // GetUserIdsAsync yields a list holding one fresh id; any other member gets a
            // completed Task<bool> of false.
            var features = Fake<IFeatureCheckManager>.Create((m, a) => m.Name == "GetUserIdsAsync" ? Task.FromResult<IEnumerable<Guid>>([Guid.NewGuid()]) : Task.FromResult(false));
            // The user manager passed here is the one built inside SignIns, so both managers share
            // the same fake user store.
            var manager = new AuthenticationManager(signIns, null, Fake<IUserPrincipalityFactory>.Create((m, a) => null), null, null, null, signIns.UserManager, features, null, null, null, null, null);

            var login = await manager.SignIntoFieldAsync("ann", "secret");

            Assert.False(login.LoggedIn);
            Assert.True(signIns.SignedOut);
        }
    }
}
