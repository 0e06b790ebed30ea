/*
 * Calls the graph widget controller's actions for widget 466, which sits on dashboard 2, through
 * dashboard 1, where the permission fake allows the user. Each action must return BadRequest. A
 * flag set by the generator fakes proves that no chart or table was built.
 */
using Microsoft.AspNetCore.Mvc;
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.BOL.Interfaces.Managers;
using RENBEBEX.BOL.Interfaces.Managers.Charting;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.PrinoNex.Controllers.api.Charting;
using RENBEBEX.PrinoNex.Interfaces.Managers.Charting;
using RENBEBEX.PrinoNex.Models.Requests.Graphing;
using RENBEBEX.PrinoNex.Models.Responses.Datum;
using Xunit;

namespace RENBEBEX.Tests.Web
{
    /// <summary>The drill-down table of a dashboard's graph widget.</summary>
    public class DashboardGraphWidgetApiControllerTests
    {
        [Fact]
        public async Task DrillDownTable_OfAWidgetOnAnotherDashboard_IsRefusedUnread()
        {
            var tableRead = false;
            var controller = new DashboardGraphWidgetApiController(null, null,
                Fake<IGraphWidgetListGenerator>.Create((m, a) => { tableRead = true; return Task.FromResult(new ListTablePageResponse([], 0)); }),
                Fake<IDashboardPermissionManager>.Create((m, a) => (int)a[1] == 1),
                Fake<IGetEntity<int, DashboardWidget>>.Create((m, a) => new DashboardWidget { Id = 466, DashboardId = 2, Settings = "{}" }),
                Fake<IUserPrincipalityFactory>.Create((m, a) => null));

            // Dashboard 1 and widget 466 are the first two arguments; the table generator must
            // never be reached.
            Assert.IsType<BadRequestResult>(await controller.GetDrillDownTableAsync(1, 466, 1, 10, "asc", "Date"));
            Assert.False(tableRead);
        }

        [Fact]
        public async Task ChartAndDrillDown_OfAWidgetOnAnotherDashboard_AreRefusedUngenerated()
        {
            var generated = false;
            // The generator fake returns null, but the flag alone shows whether it was called.
            var controller = new DashboardGraphWidgetApiController(
                Fake<IGraphWidgetGenerator>.Create((m, a) => { generated = true; return null; }), null, null,
                Fake<IDashboardPermissionManager>.Create((m, a) => (int)a[1] == 1),
                Fake<IGetEntity<int, DashboardWidget>>.Create((m, a) => new DashboardWidget { Id = 466, DashboardId = 2, Settings = "{}" }),
                Fake<IUserPrincipalityFactory>.Create((m, a) => null));

            Assert.IsType<BadRequestResult>(await controller.GetGraphWidgetDataAsync(1, 466));
            Assert.IsType<BadRequestResult>(await controller.GetGraphDrillDownDataAsync(1, 466, new WidgetDrillDownRequest()));
            Assert.False(generated);
        }
    }
}
