/*
 * Builds the ordered chain of custom request handlers that run after routing has chosen an
 * endpoint, so the endpoint metadata is available to the branch conditions. Some handlers run for
 * every request; others are added with UseWhen only when the endpoint carries, or lacks, certain
 * attributes, or when its display name names a particular controller. The authentication mode is
 * read once at startup and decides which sign-in checks exist at all, so changing it needs a
 * restart. Order matters: each handler sees the request only after every earlier one has passed it
 * on, and may end it there.
 */
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Infrastructure.Middleware;
using RENBEBEX.BOL.Interfaces.Domain.Infrastructure;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using RENBEBEX.BOL.Domain.Enums.Security;
using System;
using System.Linq;

namespace RENBEBEX.PrinoNex.Infrastructure.Initialisation
{
    public static class ApplicationMiddlewareSetupExtensions
    {
        /// <summary>
        /// Returns the same builder so calls can be chained; appSettings is only read while the
        /// pipeline is built, not per request.
        /// </summary>
        public static IApplicationBuilder UseMiddlewareSetup(this IApplicationBuilder builder, IAppSettings appSettings)
        {
            #region Request chache
            // Placed first so every later handler in this chain runs after it.
            builder.UseMiddleware<RequestCachedObjectMiddlewareResultHandler>();
            #endregion

            #region Application startup and IsFirstUser REST/AJAX/(SETUP) (NOT Field) 
            // These three run for every request, whatever the endpoint metadata, in this order.
            builder.UseMiddleware<ApplicationStartupMiddlewareResultHandler>();
            builder.UseMiddleware<FirstUserMiddlewareResultHandler>();
            builder.UseMiddleware<PassthroughMiddlewareResultHandler>();
            #endregion

            #region Bearer Authorization
            // Requests with no matched endpoint skip this branch, because HasAttribute returns
            // false for a null endpoint.
            builder.UseWhen(context => HasAttribute<BearerAuthorizationAttribute>(context.GetEndpoint()), app =>
            {
                app.UseMiddleware<BearerMiddlewareResultHandler>();
            });
            #endregion

            #region How we handle security validation on different AuthenticationModes
            //Do not do any security checks for open mode
            if (appSettings.AuthenticationMode == AuthenticationMode.WindowsAuthentication)
            {
                //This handles all when we are doing windows authentication
                builder.UseWhen(context => context.GetEndpoint() != null && !HasAttribute<AllowAnonymousAttribute>(context.GetEndpoint()), app =>
                {
                    // Runs only when an endpoint was matched and it is not marked AllowAnonymous,
                    // so unmatched paths skip the Windows user check.
                    app.UseMiddleware<UnknownWinAuthUserMiddlewareResultHandler>();
                });
            }

            // In Saml2 mode the unknown-user handler runs on every request, and the signed-in
            // check is skipped only for AllowAnonymous endpoints; a request with no endpoint still
            // reaches that check, since HasAttribute returns false and the negation is true. Any
            // other mode adds neither branch.
            if (appSettings.AuthenticationMode == AuthenticationMode.Saml2Authentication)
            {
                builder.UseMiddleware<UnknownSamlUserMiddlewareResultHandler>();
                builder.UseWhen(context => !HasAttribute<AllowAnonymousAttribute>(context.GetEndpoint()), app =>
                {
                    app.UseMiddleware<SamlUserSignedInMiddlewareResultHandler>();
                });
            }
            #endregion

            #region Redirect AJAX Calls
            builder.UseWhen(context => HasAttribute<RedirectAjaxAttribute>(context.GetEndpoint()), app =>
            {
                app.UseMiddleware<RedirectAjaxMiddlewareResultHandler>();
            });
            #endregion

            #region Super user restrictions
            // Run for every request, after the authentication checks above.
            builder.UseMiddleware<UserSetupCompleteMiddlewareResultHandler>();
            builder.UseMiddleware<SuperUserRedirectMiddlewareResultHandler>();
            #endregion

            #region Controllers only - ignore SignOutController

            // Only matched endpoints that have a display name not containing SignOutController and
            // are not AllowAnonymous get the single-login check; for example an endpoint named
            // "App.SignOutController.Index" is skipped.
            builder.UseWhen(context => context.GetEndpoint() != null &&
                            context.GetEndpoint().DisplayName != null &&
                            context.GetEndpoint().DisplayName.Contains("SignOutController") == false &&
                            !HasAttribute<AllowAnonymousAttribute>(context.GetEndpoint()), app =>
                            {
                                app.UseMiddleware<SingleLoginMiddlewareResultHandler>();
                            });

            // Same filter as above plus the exclusion of endpoints marked ApiController, so this
            // handler applies only to non-API endpoints.
            builder.UseWhen(context => context.GetEndpoint() != null &&
                            context.GetEndpoint().DisplayName != null &&
                            context.GetEndpoint().DisplayName.Contains("SignOutController") == false &&
                            !HasAttribute<ApiControllerAttribute>(context.GetEndpoint()) &&
                            !HasAttribute<AllowAnonymousAttribute>(context.GetEndpoint()), app =>
                            {
                                app.UseMiddleware<FieldOnlyMiddlewareResultHandler>();
                            });
            #endregion

            #region Database validation does not apply to all
            //Do not handle database validation for classes identified as IgnoreDatabaseValidation
            //Also applys to IgnoreDatabaseValidation is an inherited attribute
            //Overrides will apply for classes boardering on [IgnoreDatabaseValidation(applyToApiControllers: false)]
            builder.UseWhen(context => RunRequest<IgnoreDatabaseValidationAttribute>(context.GetEndpoint(), applyToApiControllers: true), app =>
            {
                // With applyToApiControllers true, the branch runs unless the endpoint has
                // AllowAnonymous or IgnoreDatabaseValidation; ApiController alone does not exclude
                // it. Inside the branch the current-database handler runs before validation.
                app.UseMiddleware<CurrentDatabaseMiddlewareResultHandler>();
                app.UseMiddleware<DatabaseValidationMiddlewareResultHandler>();

            });
            #endregion

            #region Logging user activity - ignore SessionManagerController
            //Do not log user activity if user is in SessionManagerController!   
            builder.UseWhen(context => context.GetEndpoint() != null &&
                            context.GetEndpoint().DisplayName != null &&
                            context.GetEndpoint().DisplayName.Contains("SessionManagerController") != true, app =>
                            {
                                // Requests with no endpoint, or an endpoint without a display
                                // name, also skip activity logging.
                                app.UseMiddleware<LogUserActivityMiddlewareResultHandler>();
                            });
            #endregion

            #region Object cache
            // Last handler in this chain, reached by every request that the earlier handlers pass
            // on.
            builder.UseMiddleware<ObjectCacheMiddlewareResultHandler>();

            #endregion

            return builder;
        }

        /// <summary>
        /// True only when an endpoint exists and its metadata holds none of
        /// AllowAnonymousAttribute, TAttribute, or, when applyToApiControllers is false,
        /// ApiControllerAttribute. Types are compared exactly, so subclasses do not count. Example:
        /// metadata holding only ApiControllerAttribute gives true with applyToApiControllers true
        /// and false with it false. A null endpoint gives false.
        /// </summary>
        private static bool RunRequest<TAttribute>(Endpoint endpoint, bool applyToApiControllers)
            where TAttribute : Attribute
        {
            if (endpoint != null)
            {
                var attributeExists = endpoint.Metadata.FirstOrDefault(attribute => (attribute.GetType() == typeof(ApiControllerAttribute) && !applyToApiControllers) ||
                                                                                    attribute.GetType() == typeof(AllowAnonymousAttribute) ||
                                                                                    attribute.GetType() == typeof(TAttribute));
                return attributeExists == null;
            }
            return false;

        }
        /// <summary>
        /// Matches by exact runtime type, so an attribute derived from TAttribute is not found; a
        /// null endpoint gives false.
        /// </summary>
        private static bool HasAttribute<TAttribute>(Endpoint endpoint)
            where TAttribute : Attribute
        {
            if (endpoint != null)
            {
                var attribute = endpoint.Metadata.FirstOrDefault(attribute => attribute.GetType() == typeof(TAttribute));
                return attribute != null;
            }
            return false;
        }
    }
}
