/*
 * Replaces the default authorization result handling so that forbidden results from the app's own
 * policy handlers become redirects. The failure reasons are checked in a fixed order, feature
 * first, then role, then object, and the first match decides the page. Anything else, including
 * results that are not forbidden or an object failure without a redirect target, is handed to the
 * framework's AuthorizationMiddlewareResultHandler.
 */
using RENBEBEX.PrinoNex.Infrastructure.AuthorizationPolicies;
using RENBEBEX.PrinoNex.Domain.Infrastructure.AuthorizationPolicies;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Authorization.Policy;
using Microsoft.AspNetCore.Http;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Services.Infrastructure.Middleware
{
    public class ForbiddenAuthorizationMiddlewareResultHandler : IAuthorizationMiddlewareResultHandler
    {
        /// <summary>
        /// The framework's default handler, kept to deal with every result this class does not turn
        /// into a redirect.
        /// </summary>
        private readonly AuthorizationMiddlewareResultHandler _defaultHandler = new AuthorizationMiddlewareResultHandler();

        public async Task HandleAsync(RequestDelegate next, HttpContext context, AuthorizationPolicy policy, PolicyAuthorizationResult authorizeResult)
        {
            // three custom policy types
            // feature - redirect to the feature not enabled page
            // role - redirect to the no access page
            // object - redirect to the no access page or to the policy's own path (if there is any)
            if (authorizeResult.Forbidden)
            {
                // Handler types are compared exactly, so a subclass of FeaturePolicyHandler would
                // not match here.
                var featurePolicyReason = authorizeResult.AuthorizationFailure.FailureReasons.FirstOrDefault(x => x.Handler.GetType() == typeof(FeaturePolicyHandler));
                if (featurePolicyReason != null)
                {
                    context.Response.StatusCode = StatusCodes.Status404NotFound;
                    context.Response.Redirect("/FeatureNotEnabled");
                    return;
                }

                var roleSupervisorReason = authorizeResult.AuthorizationFailure.FailureReasons.FirstOrDefault(x => x.Handler.GetType() == typeof(RolePolicyHandler));
                if (roleSupervisorReason != null)
                {
                    context.Response.StatusCode = StatusCodes.Status404NotFound;
                    context.Response.Redirect("/NoAccess");
                    return;
                }

                var objectPolicyReason = authorizeResult.AuthorizationFailure.FailureReasons.FirstOrDefault(x => x.Handler.GetType() == typeof(ObjectPolicyHandler));
                if (objectPolicyReason != null)
                {
                    // The object handler's failure message is expected to be a JSON ObjectPolicy,
                    // which carries where to send the user.
                    var objectPolicy = JsonSerializer.Deserialize<ObjectPolicy>(objectPolicyReason.Message);
                    // When the message deserializes to null, or sets neither RedirectToHome nor a
                    // RedirectPath, nothing is written and the default handler below runs.
                    if (objectPolicy != null)
                    {
                        // RedirectToHome wins over RedirectPath: with both set, the user goes to
                        // /NoAccess.
                        if (objectPolicy.RedirectToHome)
                        {
                            context.Response.StatusCode = StatusCodes.Status404NotFound;
                            context.Response.Redirect("/NoAccess");
                            return;
                        }
                        else if (!string.IsNullOrEmpty(objectPolicy.RedirectPath))
                        {
                            context.Response.StatusCode = StatusCodes.Status404NotFound;
                            context.Response.Redirect(objectPolicy.RedirectPath);
                            return;
                        }
                    }
                }
            }

            // bouce to called middleware 
            await _defaultHandler.HandleAsync(next, context, policy, authorizeResult).ConfigureAwait(false);
        }
    }
}
