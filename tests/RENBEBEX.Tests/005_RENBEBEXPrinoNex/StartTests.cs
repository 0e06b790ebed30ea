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
            IKernel kernel = Program.CreateKernel();
            // The web application's own appsettings.json (the test output holds the service's one), in a
            // content root of its own, where the error log is written.
            string contentRoot = Directory.CreateTempSubdirectory("prinonex").FullName;
            File.Copy(Path.Combine(AppContext.BaseDirectory, "..", "..", "..", "..", "..", "005_RENBEBEXPrinoNex", "appsettings.json"),
                Path.Combine(contentRoot, "appsettings.json"));
            using var server = new TestServer(Program.CreateWebHostBuilder()
                .UseContentRoot(contentRoot)
                .UseNinject(kernel)
                .UseStartup<RENBEBEX.PrinoNex.Infrastructure.Initialisation.Startup>());
            using HttpClient client = server.CreateClient();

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
    }
}
