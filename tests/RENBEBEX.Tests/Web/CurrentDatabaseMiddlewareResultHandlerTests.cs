using System.Security.Claims;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using RENBEBEX.BOL.Domain.Databases;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;
using RENBEBEX.PrinoNex.Infrastructure.Middleware;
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
            // Each call returns a fresh copy of the list, so adding a database changes the next
            // answer only.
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

            // The same handler must first give NoDatabases and then NoDatabaseAccess once one
            // database exists. So it must not keep the first answer across requests.
            Assert.Equal("/NoDatabases", await FailPage());
            databases.Add(new Database { Id = 1 });
            Assert.Equal("/NoDatabaseAccess", await FailPage());
        }
    }
}
