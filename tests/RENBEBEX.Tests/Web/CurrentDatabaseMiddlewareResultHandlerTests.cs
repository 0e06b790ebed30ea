/*
 * Checks that two result handlers decide each failing request from that request's own data, even
 * though each handler is kept as one instance across requests. The database handler must send the
 * user to /NoDatabases while no data database exists, and to /NoDatabaseAccess once one does. The
 * selection handler must answer an Ajax request with its own status code and Location for each
 * session state.
 */
using System.Security.Claims;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using RENBEBEX.BOL.Domain.Databases;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Selections;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;
using RENBEBEX.PrinoNex.Infrastructure.Middleware;
using RENBEBEX.PrinoNex.Interfaces.Services.Infrastructure;
using Xunit;

namespace RENBEBEX.Tests.Web
{
    public class CurrentDatabaseMiddlewareResultHandlerTests
    {
        [Fact]
        public async Task FailingRequest_AfterTheFirstDatabaseIsAdded_GoesToNoDatabaseAccess()
        {
            var databases = new List<Database>();
            var services = new ServiceCollection();
            // The fake copies the list on every call, so a database added later is seen by the
            // next request.
            services.AddSingleton(Fake<IDataDatabaseRepository>.Create((m, a) => Task.FromResult<IEnumerable<Database>>(databases.ToList())));
            IServiceProvider provider = services.BuildServiceProvider();
            // one handler serves every request, as in the web start
            var handler = new CurrentDatabaseMiddlewareResultHandler(_ => Task.CompletedTask);

            async Task<string> FailPage()
            {
                // signed in, but no user the database choice can be made for
                var context = new DefaultHttpContext { RequestServices = provider, User = new ClaimsPrincipal(new ClaimsIdentity("cookie")) };
                await handler.Invoke(context);
                return context.Response.Headers.Location;
            }

            // An empty list sends the first failure to /NoDatabases. Adding database 1 must change
            // the second answer, so the handler cannot keep its first outcome.
            Assert.Equal("/NoDatabases", await FailPage());
            databases.Add(new Database { Id = 1 });
            Assert.Equal("/NoDatabaseAccess", await FailPage());
        }

        [Fact]
        public async Task SelectionCheck_AfterAUserWithoutSelections_FailsTheNextRequestWithItsOwnPage()
        {
            var principalities = new UserPrincipalities(new GatewayUser { Id = Guid.NewGuid(), Username = "ann" }, [], new Dictionary<int, UserRole>(), 0, false);
            // one handler serves every request, as in the web start
            var handler = new CurrentSelectionMiddlewareResultHandler(_ => Task.CompletedTask);

            async Task<(int, string)> Fail(bool hasSelections)
            {
                // Each call builds its own services, so only the handler instance is carried over
                // from the first call to the second.
                var services = new ServiceCollection();
                services.AddSingleton(Fake<IUserPrincipalityFactory>.Create((m, a) => principalities));
                // The session fake answers the UserHasSelectionsChecked getter with the test's
                // flag and every other member with false. The selection manager answers every call
                // with 0.
                services.AddSingleton(Fake<ISessionService>.Create((m, a) => m.Name == "get_UserHasSelectionsChecked" ? hasSelections : false));
                services.AddSingleton(Fake<ISelectionManager>.Create((m, a) => Task.FromResult(0)));
                var context = new DefaultHttpContext { RequestServices = services.BuildServiceProvider(), User = new ClaimsPrincipal(new ClaimsIdentity([new Claim(ClaimTypes.Name, "ann")], "cookie")) };
                // The X-Requested-With header marks the request as an Ajax call, which the handler
                // answers with a status code as well as a Location.
                context.Request.Headers.XRequestedWith = "XMLHttpRequest";
                await handler.Invoke(context);
                return (context.Response.StatusCode, context.Response.Headers.Location);
            }

            Assert.Equal((401, "/Pages/Selections?noselection=true"), await Fail(false));
            // selections, but no current one chosen
            Assert.Equal((404, "/Pages/Selections"), await Fail(true));
        }
}
}
