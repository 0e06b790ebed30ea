
/*
 * Rebuilds an authenticated principal as one ClaimsIdentity that holds all of its claims and takes
 * its name from the NameIdentifier claim. The authentication type and bootstrap context are kept,
 * and roles come from ClaimTypes.Role. Unauthenticated principals are returned unchanged.
 */
using Microsoft.AspNetCore.Authentication;

using System.Security.Claims;

namespace RENBEBEX.PrinoNex.Infrastructure.Security;

public static class ClaimsTransform
{
    public static ClaimsPrincipal Transform(ClaimsPrincipal incomingPrincipal)
    {
        if (incomingPrincipal.Identity is not null)
        {
            if (incomingPrincipal.Identity.IsAuthenticated is true)
            {
                return CreateClaimsPrincipal(incomingPrincipal);
            }
        }

        return incomingPrincipal;
    }

    private static ClaimsPrincipal CreateClaimsPrincipal(ClaimsPrincipal incomingPrincipal)
    {
        if (incomingPrincipal.Identity is null)
        {
            return incomingPrincipal;
        }

        var originalClaims = new List<Claim>();
        // ClaimsPrincipal.Claims enumerates the claims of every identity, so claims from several
        // identities end up merged into one.
        originalClaims.AddRange(incomingPrincipal.Claims);

        // With nameType set to NameIdentifier, Identity.Name becomes the NameIdentifier claim
        // value rather than the Name claim.
        return new ClaimsPrincipal(new ClaimsIdentity(
                    originalClaims,
                    nameType: ClaimTypes.NameIdentifier,
                    roleType: ClaimTypes.Role,
                    authenticationType: incomingPrincipal.Identity.AuthenticationType)
                    { BootstrapContext = ((ClaimsIdentity)incomingPrincipal.Identity).BootstrapContext });
    }
}
