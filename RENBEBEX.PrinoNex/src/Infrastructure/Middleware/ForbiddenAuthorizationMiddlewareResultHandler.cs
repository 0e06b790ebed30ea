/*
 * Decides where a request goes when an authorization policy fails as forbidden, by finding which
 * policy handler produced the failure. Feature failures are checked first, then role failures,
 * then object failures, so when several handlers failed, the earliest in that order picks the
 * redirect. An object failure carries its redirect settings as JSON in the failure message. Any
 * other outcome, including success, a challenge, or a forbidden result that no branch claims, goes
 * to the framework's default handler.
 */
#nullable enable
using RENBEBEX.PrinoNex.Domain.Infrastructure.AuthorizationPolicies;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Authorization.Policy;
using System.Text.Json;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Infrastructure.Middleware
{
    public class ForbiddenAuthorizationMiddlewareResultHandler : IAuthorizationMiddlewareResultHandler
    {
        private readonly AuthorizationMiddlewareResultHandler _defaultHandler = new();

        public async Task HandleAsync(RequestDelegate next, HttpContext context, AuthorizationPolicy policy,
            PolicyAuthorizationResult authorizeResult)
        {
            if (authorizeResult.Forbidden)
            {
                // The match uses the exact runtime type, so a class derived from
                // FeaturePolicyHandler would not be found here.
                AuthorizationFailureReason? featureViolation = authorizeResult.AuthorizationFailure!.FailureReasons.FirstOrDefault(x =>
                    x.Handler.GetType() == typeof(AuthorizationPolicies.FeaturePolicyHandler));

                if (featureViolation is not null)
                {
                    context.Response.StatusCode = StatusCodes.Status404NotFound;
                    context.Response.Redirect($"/FeatureNotEnabled");
                    return;
                }

                AuthorizationFailureReason? roleViolation = authorizeResult.AuthorizationFailure.FailureReasons.FirstOrDefault(x =>
                    x.Handler.GetType() == typeof(AuthorizationPolicies.RolePolicyHandler));

                if (roleViolation is not null)
                {
                    context.Response.StatusCode = StatusCodes.Status404NotFound;
                    context.Response.Redirect($"/NoAccess");
                    return;
                }

                AuthorizationFailureReason? objectViolation = authorizeResult.AuthorizationFailure.FailureReasons.FirstOrDefault(x =>
                    x.Handler.GetType() == typeof(AuthorizationPolicies.ObjectPolicyHandler));

                if (objectViolation is not null)
                {
                    // The failure message is read as a serialized ObjectPolicy, and a message that
                    // is not valid JSON makes Deserialize throw.
                    ObjectPolicy? policyDetails = JsonSerializer.Deserialize<ObjectPolicy>(objectViolation.Message);

                    if (policyDetails != null)
                    {
                        // RedirectToHome wins over RedirectPath; if neither is set, the request
                        // falls through to the default handler below.
                        if (policyDetails.RedirectToHome)
                        {
                            context.Response.StatusCode = StatusCodes.Status404NotFound;
                            context.Response.Redirect($"/NoAccess");
                            return;
                        }
                        else if (!string.IsNullOrEmpty(policyDetails.RedirectPath))
                        {
                            context.Response.StatusCode = StatusCodes.Status404NotFound;
                            context.Response.Redirect(policyDetails.RedirectPath);
                            return;
                        }
                    }
                }
            }

            await _defaultHandler.HandleAsync(next, context, policy, authorizeResult).ConfigureAwait(false);
        }
    }
}
