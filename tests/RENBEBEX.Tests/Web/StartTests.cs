using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.TestHost;
using Ninject;
using Ninject.Web.AspNetCore.Hosting;
using RENBEBEX.PrinoNex.Infrastructure;
using Xunit;

namespace RENBEBEX.Tests.Web
{
    /// <summary>
    /// The web application started in-process the way Program.Main starts it: its kernel, its web host
    /// builder (appsettings.json) and the fuller Initialisation/Startup.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public async Task GetRoot_SendsToSignIn_WhichRunsTheCompanyCodeCheckAgainstTheGatewayDatabase()
        {
            using HttpClient client = StartedWebApp.Server.CreateClient();

            // GET / is the home page redirect (RedirectController), which needs a signed-in user: the
            // anonymous call is sent to the sign-in page.
            HttpResponseMessage root = await client.GetAsync("/");
            Assert.Equal(System.Net.HttpStatusCode.Redirect, root.StatusCode);
            Assert.Equal("/SignIn", root.Headers.Location.AbsolutePath);

            // The sign-in page runs the start-up checks (company code activation, migrations) first;
            // their managers come from the kernel, and the company code check reads the gateway
            // database, which is not there (no SQL Server on these machines).
            Exception error = await Record.ExceptionAsync(() => client.GetAsync(root.Headers.Location));

            Assert.IsType<Microsoft.Data.SqlClient.SqlException>(error);
            Assert.Contains("CompanyCodeActivationManager.ResolveCompanyCodeAsync", error.ToString());
        }

        /// <summary>
        /// Controllers the kernel cannot build on these machines, each with the reason. Any other controller
        /// that cannot be built fails the test, and so does a listed one that is built now.
        /// </summary>
        private static readonly Dictionary<string, string> UnbuildableControllers = new()
        {
            ["SystemStatusApiController"] = "WindowsIdentity.GetCurrent() (SystemCheckExcelDirectory): Windows is a host these machines lack",
        };

        [Fact]
        public void EveryController_IsBuiltByTheKernel()
        {
            IKernel kernel = StartedWebApp.Kernel;
            // Controllers are built per request: the request-scoped services need a current request, here an
            // API request on database 1 (the data-database services take the id from the route).
            var accessor = (Microsoft.AspNetCore.Http.IHttpContextAccessor)StartedWebApp.Server.Services.GetService(typeof(Microsoft.AspNetCore.Http.IHttpContextAccessor));
            accessor.HttpContext = new Microsoft.AspNetCore.Http.DefaultHttpContext { RequestServices = StartedWebApp.Server.Services };
            accessor.HttpContext.Request.Path = "/api/1/test";
            accessor.HttpContext.Request.RouteValues["databaseId"] = "1";
            accessor.HttpContext.Features.Set<Microsoft.AspNetCore.Http.Features.ISessionFeature>(new Microsoft.AspNetCore.Session.SessionFeature
            {
                Session = new Microsoft.AspNetCore.Session.DistributedSession(new Microsoft.Extensions.Caching.Distributed.MemoryDistributedCache(
                    Microsoft.Extensions.Options.Options.Create(new Microsoft.Extensions.Caching.Memory.MemoryDistributedCacheOptions())),
                    "test", TimeSpan.FromMinutes(1), TimeSpan.FromMinutes(1), () => true, Microsoft.Extensions.Logging.Abstractions.NullLoggerFactory.Instance, true)
            });

            // ASP.NET creates only controllers with a public constructor (BaseChartingApiController is a base with
            // a protected one and no actions). A constructor that opens the data database (TableBuilderRepository reads its
            // connection) meets the missing SQL Server: that is the host, not an unbuildable controller.
            var failures = typeof(Program).Assembly.GetTypes()
                .Where(t => !t.IsAbstract && t.GetConstructors().Length > 0 && typeof(Microsoft.AspNetCore.Mvc.ControllerBase).IsAssignableFrom(t))
                .Select(t => { try { kernel.Get(t); return UnbuildableControllers.ContainsKey(t.Name) ? t.Name + ": is built now, drop it from UnbuildableControllers" : null; }
                               catch (Exception e) { return MeetsNoSqlServer(e) || UnbuildableControllers.ContainsKey(t.Name) ? null : t.Name + ": " + e.GetBaseException(); } })
                .Where(f => f != null).ToList();

            Assert.True(failures.Count == 0, string.Join("\n", failures));
        }

        private static bool MeetsNoSqlServer(Exception e)
        {
            for (; e != null; e = e.InnerException)
            {
                if (e is Microsoft.Data.SqlClient.SqlException) return true;
            }
            return false;
        }
    }

    /// <summary>
    /// The app started once for the start tests. Its Startup scans every loaded assembly (AddAutoMapper over
    /// AppDomain.GetAssemblies()), and System.Data.SqlClient 4.9.1 cannot be scanned on net10 (SqlGuidCaster does
    /// not load) once another test has loaded it: build.sh runs these tests in a process of their own.
    /// </summary>
    internal static class StartedWebApp
    {
        private static readonly Lazy<(IKernel Kernel, TestServer Server)> Started = new(Start);

        public static IKernel Kernel => Started.Value.Kernel;

        public static TestServer Server => Started.Value.Server;

        private static (IKernel, TestServer) Start()
        {
            IKernel kernel = Program.CreateKernel();
            // The web application's own appsettings.json (the test output holds the service's one), in a
            // content root of its own, where the error log is written.
            string contentRoot = Directory.CreateTempSubdirectory("prinonex").FullName;
            File.Copy(Path.Combine(AppContext.BaseDirectory, "..", "..", "..", "..", "..", "RENBEBEX.PrinoNex", "appsettings.json"),
                Path.Combine(contentRoot, "appsettings.json"));
            var server = new TestServer(Program.CreateWebHostBuilder()
                .UseContentRoot(contentRoot)
                .UseNinject(kernel)
                .UseStartup<RENBEBEX.PrinoNex.Infrastructure.Initialisation.Startup>());
            return (kernel, server);
        }
    }
}
