/*
 * Checks that the user may use the database named in the databaseId route value of API controller
 * requests, and makes that database the user's current one in their profile. The base defaults
 * apply, so the check runs only after the session reports that user setup has been checked, and a
 * failure gives 404 or a redirect to /NotFound. Requests to other endpoints, requests without an
 * integer databaseId, and requests where a repository or the identity is missing all pass.
 */
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;
using RENBEBEX.DAL.Gateway.Entities;
using RENBEBEX.PrinoNex.Interfaces.Services.Infrastructure;

using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Routing;

using Microsoft.Extensions.DependencyInjection;

namespace RENBEBEX.PrinoNex.Infrastructure.Middleware;

/// <summary>
/// Prevents access to API Data controller if the user is not allowed access to the data id requested
/// </summary>
public class DatabaseValidationMiddlewareResultHandler : BaseUserSetupMiddlewareResultHandler
{
    public DatabaseValidationMiddlewareResultHandler(RequestDelegate next) : base(next)
    {
    }

    protected override async Task<bool> ValidateAsync(HttpContext context)
    {
        var isValid = true;
        var endpoint = context.GetEndpoint();

        if (endpoint is not null)
        {
            // The attribute type must match exactly, because GetType() is compared, so a subclass
            // of ApiControllerAttribute does not trigger the check.
            if (endpoint.Metadata.Any(x => x.GetType() == typeof(ApiControllerAttribute)))
            {
                var databaseId = context.GetRouteValue("databaseId");

                if (databaseId is not null && int.TryParse(databaseId.ToString(), out var recordId))
                {
                    var dataDatabaseRepository = context.RequestServices.GetService<IDataDatabaseRepository>();

                    if (dataDatabaseRepository is not null && context.User.Identity is not null)
                    {
                        if (string.IsNullOrEmpty(context.User.Identity.Name) is false)
                        {
                            var userPersonalSettingsManager = context.RequestServices.GetService<IUserPersonalSettingsManager>();
                            var userManager = context.RequestServices.GetService<IUserManager>();

                            if (userManager is not null && userPersonalSettingsManager is not null)
                            {
                                var user = await userManager.GetUserAsync(context.User.Identity.Name).ConfigureAwait(false);
                                // An unknown user fails the check.
                                isValid = user is not null;

                                if (user is not null)
                                {
                                    var databases = await dataDatabaseRepository.ListDatabasesForUserAsync(user.Id).ConfigureAwait(false);

                                    // For example, if the user's databases are 3 and 7, a route
                                    // databaseId of 5 fails and 7 passes.
                                    isValid = databases.Any(x => x.Key == recordId);

                                    if (isValid is true)
                                    {
                                        // When the access is allowed, the requested database
                                        // becomes the stored current database. A missing profile
                                        // is not created here, so nothing is saved in that case.
                                        var profile = await userPersonalSettingsManager.GetAsync(new UpdateParameters() { UserId = user.Id }).ConfigureAwait(false);

                                        if (profile is not null)
                                        {
                                            if (profile.CurrentDatabaseId != recordId)
                                            {
                                                profile.CurrentDatabaseId = recordId;
                                                await userPersonalSettingsManager.UpdateAsync(profile, new UpdateParameters() { UserId = user.Id }).ConfigureAwait(false);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // An authenticated identity with an empty name is always rejected.
                            isValid = false;
                        }
                    }
                }
            }
        }

        return isValid;
    }
}
