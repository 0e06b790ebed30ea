/*
 * Builds the sign-in controller over fakes whose answers are keyed by method name, posts a wrong
 * password, and checks that the user's stored login token is unchanged. The local storedToken acts
 * as the saved value. Only the fake UpdateAsync writes to it, by copying UniqueLoginGUID from the
 * user it is given. If the controller saved a new token on a failed sign-in, storedToken would no
 * longer equal the value taken before the call.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using RENBEBEX.BOL.Domain.Authentication;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.Translations;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Translations;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Services.Security;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.PrinoNex.Controllers.Security;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Models.ViewModels.Security;
using Xunit;
using Faked = RENBEBEX.Tests.BOL;

namespace RENBEBEX.Tests.Web
{
    public class SignInControllerTests
    {
        [Fact]
        public async Task WrongPassword_LeavesTheStoredLoginTokenAsItWas()
        {
            var storedToken = Guid.NewGuid();
            var user = new GatewayUser { Id = Guid.NewGuid(), Username = "ann", UniqueLoginGUID = storedToken };
            var users = Faked.Fake<IUserManager>.Create();
            // A fresh GatewayUser is returned on each call, so the controller can edit the
            // returned object without touching storedToken; only a call to UpdateAsync changes it.
            users.Fake.Answers["GetUserAsync"] = _ => new GatewayUser { Id = user.Id, Username = "ann", UniqueLoginGUID = storedToken };
            // The first argument is the user being saved. Because of .Value, saving a user whose
            // UniqueLoginGUID is null would throw here instead of passing silently.
            users.Fake.Answers["UpdateAsync"] = a => { storedToken = ((GatewayUser)a[0]).UniqueLoginGUID.Value; return Task.CompletedTask; };
            var principalities = Faked.Fake<IUserPrincipalityFactory>.Create();
            principalities.Fake.Answers["GetPrincipalities"] = _ => new UserPrincipalities(user, [], new Dictionary<int, UserRole>(), 1, false);
            var features = Faked.Fake<IFeatureCheckManager>.Create();
            features.Fake.Answers["GetUserFeatureAccessAsync"] = _ => new UserFeatureAccess(user.Id);
            features.Fake.Answers["GetUserIdsAsync"] = _ => Enumerable.Empty<Guid>();
            var roles = Faked.Fake<IRoleChecker>.Create();
            roles.Fake.Answers["HasAdmin"] = _ => true;
            var signIns = Faked.Fake<IAuthenticationManager>.Create();
            // The authentication manager reports LoggedIn false, which is the failed-login path
            // under test.
            signIns.Fake.Answers["SignIntoWebAsync"] = _ => new Login { LoggedIn = false };
            var languages = Faked.Fake<ILanguageManager>.Create();
            languages.Fake.Answers["GetSelectableLanguagesAsync"] = _ => Enumerable.Empty<Language>();
            var translations = Faked.Fake<ITranslationService>.Create();
            // Each translation echoes its key, so any message text the controller builds needs no
            // language data.
            translations.Fake.Answers["GetTranslation"] = a => a[0];
            var controller = Faked.Faked.Build<SignInController>(users.Instance, principalities.Instance, features.Instance, roles.Instance, signIns.Instance, languages.Instance, translations.Instance);
            // A DefaultHttpContext gives the controller a request and response to read from or
            // write to while it handles the sign-in.
            controller.ControllerContext = new ControllerContext { HttpContext = new DefaultHttpContext() };
            var before = storedToken;

            var result = await controller.IndexAsync(new SignInViewModel { Username = "ann", Password = "wrong" });

            // A failed sign-in re-renders the form as a view.
            Assert.IsType<ViewResult>(result);
            // Equality means UpdateAsync was either not called or saved the token that was already
            // there.
            Assert.Equal(before, storedToken);
        }
    }
}
