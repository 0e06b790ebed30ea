/*
 * Runs DatabaseValidationMiddlewareResultHandler on a hand-built API request for database 5. The
 * request comes from a signed-in name that the user manager cannot find. The test checks that the
 * next delegate is never called and that the response is sent to /NotFound.
 */
using System.Security.Claims;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.DependencyInjection;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;
using RENBEBEX.PrinoNex.Infrastructure.Middleware;
using RENBEBEX.PrinoNex.Interfaces.Services.Infrastructure;
using Xunit;

namespace RENBEBEX.Tests.Web
{
    public class DatabaseValidationMiddlewareResultHandlerTests
    {
        [Fact]
        public async Task ApiCallOnADatabase_BySignedInNameWithNoUserRecord_IsNotPassedOn()
        {
            var services = new ServiceCollection();
            // The session service answers true to every call.
            services.AddSingleton(Fake<ISessionService>.Create((m, a) => true));
            services.AddSingleton(Fake<IDataDatabaseRepository>.Create((m, a) => null));
            services.AddSingleton(Fake<IUserPersonalSettingsManager>.Create((m, a) => null));
            // The user lookup returns no user, so the name "deleted" has no record.
            services.AddSingleton(Fake<IUserManager>.Create((m, a) => Task.FromResult<GatewayUser>(null)));
            var context = new DefaultHttpContext { RequestServices = services.BuildServiceProvider() };
            // Giving the identity an authentication type makes it count as authenticated; a
            // ClaimsIdentity without one is anonymous.
            context.User = new ClaimsPrincipal(new ClaimsIdentity([new Claim(ClaimTypes.Name, "deleted")], "cookie"));
            // ApiControllerAttribute metadata on the endpoint marks the request as an API call.
            context.SetEndpoint(new Endpoint(null, new EndpointMetadataCollection(new ApiControllerAttribute()), "api"));
            context.Request.RouteValues["databaseId"] = "5";
            // Only the next delegate sets this, so it records whether the request was passed on.
            bool passedOn = false;

            await new DatabaseValidationMiddlewareResultHandler(_ => { passedOn = true; return Task.CompletedTask; }).Invoke(context);

            Assert.False(passedOn);
            Assert.Equal("/NotFound", context.Response.Headers.Location);
        }
    }
}
