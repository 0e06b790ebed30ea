using System.Net;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Routing;
using Microsoft.AspNetCore.TestHost;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using RENBEBEX.PrinoNex.Controllers;
using RENBEBEX.PrinoNex.Infrastructure.Initialisation;
using Xunit;

namespace RENBEBEX.Tests.Web
{
    /// <summary>
    /// The web part's controllers in an in-process host, with the sign-in and authorization set-up of the
    /// web start (ApplicationIdentityExtensions.AddIdentity, cookie sign-in; controllers mapped with the
    /// start's global AuthorizeAttribute): an anonymous call to each controller area reaches its route and is
    /// refused (API calls with 401, pages with a redirect to the sign-in page).
    /// </summary>
    public class ControllerRoutingTests
    {
        private static async Task<HttpResponseMessage> GetAnonymousAsync(string path)
        {
            await using WebApplication app = await StartAsync();
            return await app.GetTestClient().GetAsync(path);
        }

        private static async Task<WebApplication> StartAsync()
        {
            WebApplicationBuilder builder = WebApplication.CreateBuilder();
            builder.WebHost.UseTestServer();
            builder.Configuration.AddInMemoryCollection(new Dictionary<string, string>
            {
                ["Settings:AuthenticationMode"] = "SqlAuthentication",
                ["Settings:SessionTimeoutInMinutes"] = "20"
            });
            ApplicationIdentityExtensions.AddIdentity(builder.Services, builder.Configuration);
            builder.Services.AddControllersWithViews().AddApplicationPart(typeof(BaseController).Assembly);

            WebApplication app = builder.Build();
            app.UseRouting();
            app.UseAuthentication();
            app.UseAuthorization();
            app.MapControllers().RequireAuthorization(new AuthorizeAttribute());   // as Initialisation/Startup.cs maps them
            await app.StartAsync();
            return app;
        }

        [Theory]
        [InlineData("/api/5/actionplantypes")]                          // action centre (FeatureAuthorize)
        [InlineData("/api/5/importerevents")]                           // importing
        [InlineData("/api/5/visitreports")]                             // monitoring schedules
        [InlineData("/api/5/Selection/7/Site")]                         // selections (ObjectAuthorize)
        [InlineData("/api/5/thresholds/3/breaches/2024/1/2")]           // thresholds
        [InlineData("/api/desktoplink/generatedesktopbrowserlink")]     // passthrough
        [InlineData("/api/impersonation")]                              // security (SuperUserAuthorize)
        [InlineData("/api/dashboards/default")]                         // dashboards
        [InlineData("/api/5/datapoint/42")]                             // data points
        [InlineData("/api/5/constants")]                                // calculations
        [InlineData("/api/5/sampletemplates/archived")]                 // sample templates
        [InlineData("/api/5/variables")]                                // variables
        [InlineData("/api/reporttoken")]                                // report tokens
        [InlineData("/api/activation/code")]                            // activation (RoleAuthorize Admin)
        [InlineData("/api/5/objectaccess/7")]                           // object access
        [InlineData("/api/5/tablebuilders")]                            // table builders
        [InlineData("/api/5/obligations/3/conditions/4/actionplans/details")] // obligation condition links
        [InlineData("/api/5/policies/2/areas/3/conditiontypes")]       // policy business areas
        [InlineData("/api/5/batches")]                                  // batches
        [InlineData("/api/ManualDataEntry/GetListOfSources")]           // manual data entry
        [InlineData("/api/5/visits/3/labexport")]                       // visit records (ObjectAuthorize)
        [InlineData("/api/5/obligations/filter/options")]               // obligation filters
        [InlineData("/api/5/scheduledtaskfolders/detailed")]            // scheduled task folders
        [InlineData("/api/5/selection/7/table/grid/columns/true")]      // selection tables (ObjectAuthorize)
        [InlineData("/api/5/photos/unlinked")]                          // photos
        public async Task AnonymousApiCall_IsRefused(string path)
        {
            Assert.Equal(HttpStatusCode.Unauthorized, (await GetAnonymousAsync(path)).StatusCode);
        }

        [Theory]
        [InlineData("/impersonation/start")]                            // security page on BaseController
        [InlineData("/Pages/dashboard")]                                // pages on BaseLayoutController
        [InlineData("/ControlPanel/Thresholds/5")]                      // ControlPanel area page (catch-all route)
        [InlineData("/policies/conditiontypes/3/conditions")]           // obligation and policy pages
        [InlineData("/FileImport")]                                     // data entry file import page
        [InlineData("/Admin/users/create")]                             // user administration pages
        [InlineData("/ManualDataEntry")]                                // manual data entry page
        [InlineData("/CustomiseSite")]                                  // site customisation page
        [InlineData("/DataAnalysis")]                                   // data analysis page (FeatureAuthorize)
        [InlineData("/5/selection/7/exports/3")]                        // selection export download (ObjectAuthorize)
        [InlineData("/graphing/7/3")]                                   // graphing inputs page (FeatureAuthorize)
        public async Task AnonymousPageCall_IsSentToSignIn(string path)
        {
            HttpResponseMessage response = await GetAnonymousAsync(path);

            Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
            Assert.Equal("/SignIn", response.Headers.Location.AbsolutePath);
        }

        [Fact]
        public async Task EveryRouteAndMethod_IsServedByOneAction()
        {
            await using WebApplication app = await StartAsync();
            IEnumerable<string> twice = app.Services.GetRequiredService<EndpointDataSource>().Endpoints.OfType<RouteEndpoint>()
                .GroupBy(e => e.RoutePattern.RawText.ToLowerInvariant() + " " + string.Join(",", e.Metadata.GetMetadata<HttpMethodMetadata>()?.HttpMethods ?? []))
                .Where(g => g.Count() > 1).Select(g => g.Key);

            Assert.Empty(twice);   // a route two controllers define answers every call with an ambiguous-match error
        }

        [Fact]
        public async Task UnknownPath_IsNotFound_NotChallenged()
        {
            Assert.Equal(HttpStatusCode.NotFound, (await GetAnonymousAsync("/api/5/nosuchthing")).StatusCode);
        }
    }
}
