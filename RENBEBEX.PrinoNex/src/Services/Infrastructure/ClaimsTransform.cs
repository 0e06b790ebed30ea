/*
 * Rebuilds an authenticated principal as a new ClaimsIdentity with the same claims and
 * authentication type, so that Name is read from the nameidentifier claim and roles from the role
 * claim. Principals without an identity, or unauthenticated ones, are returned unchanged.
 */
using System.Collections.Generic;
using System.Security.Claims;

namespace RENBEBEX.PrinoNex.Services.Infrastructure;

public static class ClaimsTransform
{
    public static ClaimsPrincipal Transform(ClaimsPrincipal incomingPrincipal)
    {
        if (incomingPrincipal.Identity == null || !incomingPrincipal.Identity.IsAuthenticated)
        {
            return incomingPrincipal;
        }

        return CreateClaimsPrincipal(incomingPrincipal);
    }

    private static ClaimsPrincipal CreateClaimsPrincipal(ClaimsPrincipal incomingPrincipal)
    {
        if (incomingPrincipal.Identity == null)
        {
            return incomingPrincipal;
        }

        List<Claim> claims = new List<Claim>();
        claims.AddRange(incomingPrincipal.Claims);

        // The cast throws InvalidCastException when Identity is an IIdentity other than
        // ClaimsIdentity. Copying BootstrapContext keeps that value on the rebuilt identity.
        return new ClaimsPrincipal(new ClaimsIdentity(claims, incomingPrincipal.Identity.AuthenticationType, @"http://schemas.xmlsoap.org/ws/2005/05/identity/claims/nameidentifier", @"http://schemas.microsoft.com/ws/2008/06/identity/claims/role") { BootstrapContext = ((ClaimsIdentity)incomingPrincipal.Identity).BootstrapContext });
    }
}
