/*
 * Supplies the sign-in check used by the inherited handler: a request passes when the single
 * sign-on manager reports the caller's principalities as signed in.
 */
#nullable enable
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Infrastructure.Middleware
{
    public class SamlUserSignedInMiddlewareResultHandler : BaseUserSetupMiddlewareResultHandler
    {
        public SamlUserSignedInMiddlewareResultHandler(RequestDelegate next) : base(next)
        {
            // Sets the two inherited options, turning off the user-setup check and naming /SignIn
            // as the failure page.
            CheckUserSetup = false;
            FailRedirectPage = "/SignIn";
        }

        protected override async Task<bool> ValidateAsync(HttpContext context)
        {
            bool signedIn = false;
            ISingleSignOnManager? ssoManager = context.RequestServices.GetService<ISingleSignOnManager>();
            IUserPrincipalityFactory? userPrincipalityFactory = context.RequestServices.GetService<IUserPrincipalityFactory>();

            // Returns false when either service is missing or the identity has no name, so those
            // requests fail the check.
            if (ssoManager != null && userPrincipalityFactory != null)
            {
                if (context.User.Identity?.Name != null)
                {
                    UserPrincipalities principalities = userPrincipalityFactory.GetPrincipalities(context.User.Identity!.Name!);
                    signedIn = await ssoManager.IsSignedInAsync(principalities).ConfigureAwait(false);
                }
            }

            return signedIn;
        }
    }
}
