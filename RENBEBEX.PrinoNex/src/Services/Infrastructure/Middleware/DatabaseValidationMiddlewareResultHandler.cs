/*
 * Middleware for API controller endpoints with a databaseId route value. It accepts the request
 * only when that id is among the databases listed for the signed-in user, and then saves the id as
 * the current database in the user's profile. Other endpoints, and requests without a parsable
 * databaseId, pass. Because CheckUserSetup keeps its default of true, the check runs only once the
 * session service reports user setup as checked.
 */
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.DependencyInjection;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Services.Infrastructure.Middleware;

public class DatabaseValidationMiddlewareResultHandler : BaseUserSetupMiddlewareResultHandler
{
    public DatabaseValidationMiddlewareResultHandler(RequestDelegate next) : base(next)
    { }

    protected override async Task<bool> ValidateAsync(HttpContext context)
    {
        // The result starts true, so any case the checks below do not reach, such as a missing
        // repository, lets the request through.
        bool isValid = true;

        Endpoint endPoint = context.GetEndpoint();
        if (endPoint != null)
        {
            // This matches the exact ApiControllerAttribute type, so a subclass of it on an
            // endpoint does not match.
            if (endPoint.Metadata.Any(x => x.GetType() == typeof(ApiControllerAttribute)))
            {
                object databaseIdValue = context.GetRouteValue("databaseId");

                // Example: a databaseId of "12" parses to 12, while "abc" fails to parse and the
                // request passes unchecked.
                if (databaseIdValue != null && int.TryParse(databaseIdValue.ToString(), out int databaseId))
                {
                    IDataDatabaseRepository dataDatabaseRepository = context.RequestServices.GetService<IDataDatabaseRepository>();
                    if (dataDatabaseRepository != null && context.User.Identity != null)
                    {
                        if (!string.IsNullOrEmpty(context.User.Identity.Name))
                        {
                            var databases = await dataDatabaseRepository.ListDatabasesForUserAsync(context.User.Identity.Name).ConfigureAwait(false);
                            // Example: with listed ids {3, 12}, a databaseId of 12 is valid, while
                            // 5 is not and the base class redirects to /NotFound.
                            isValid = databases.Any(x => x.Id == databaseId);

                            if (isValid)
                            {
                                IUserProfileManager userProfileManager = context.RequestServices.GetService<IUserProfileManager>();

                                IUserManager userManager = context.RequestServices.GetService<IUserManager>();
                                if (userManager != null && userProfileManager != null)
                                {
                                    GatewayUser user = 
                                        await userManager.GetUserAsync(context.User.Identity.Name).ConfigureAwait(false);

                                    if (user != null)
                                    {
                                        UserPersonalSettings userProfile = await userProfileManager.GetAsync(user.Id).ConfigureAwait(false);

                                        if (userProfile != null)
                                        {
                                            // The profile is written only when the current
                                            // database changes, so repeated requests for the same
                                            // id cost no update.
                                            if (userProfile.CurrentDatabaseId != databaseId)
                                            {
                                                userProfile.CurrentDatabaseId = databaseId;
                                                await userProfileManager.UpdateAsync(userProfile).ConfigureAwait(false);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // An authenticated identity without a name is rejected.
                            isValid = false;
                        }
                    }
                }
            }
        }

        return isValid;
    }
}
