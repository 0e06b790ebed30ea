/*
 * Pins a selection's scatter chart to a dashboard through SelectionScatterApiController, with each
 * save and lookup answered in memory and the saved objects captured. The route says database 5 and
 * selection 7, while the request body says 6 and 9. The assertion therefore shows which source the
 * controller trusts when it builds the data widget and the dashboard widget.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Routing;
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Dashboards;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards;
using RENBEBEX.DAL.Entities.Dashboards;
using RENBEBEX.DAL.Gateway.Results.Dashboards;
using RENBEBEX.PrinoNex.Controllers.api.Charting;
using RENBEBEX.PrinoNex.Models.Requests.Charting;
using Xunit;
using WidgetType = RENBEBEX.BOL.ClientData.Dashboards.WidgetType;

namespace RENBEBEX.Tests.Web
{
    /// <summary>Pinning a selection's scatter chart to a dashboard.</summary>
    public class SelectionScatterApiControllerTests
    {
        [Fact]
        public async Task AddToDashboard_SavesTheWidgetForTheRouteSelection_NotTheBodys()
        {
            // Captured from the repository calls, so the test can read what was saved.
            tblDataWidget dataWidget = null;
            DashboardWidget widget = null;
            // The user the principality factory returns, with no roles.
            var principalities = new UserPrincipalities(new GatewayUser { Id = Guid.NewGuid(), Username = "ann" }, [], new Dictionary<int, UserRole>(), 0, false);
            var controller = new SelectionScatterApiController(null,
                Fake<ISaveEntity<DashboardWidget>>.Create((m, a) => { widget = (DashboardWidget)a[0]; return 0; }),
                Fake<IGetEntity<string, WidgetType>>.Create((m, a) => new WidgetType { Id = 1 }),
                Fake<IGatewayDashboardRepository>.Create((m, a) => new DashboardResult { lDashboardID = (int)a[0], sName = "Site" }),
                Fake<IDataWidgetRepository>.Create((m, a) => { dataWidget = (tblDataWidget)a[0]; return Task.FromResult(11); }),
                null, null, null, null,
                Fake<IUserPrincipalityFactory>.Create((m, a) => principalities))
            {
                // The route values arrive as strings, as routing gives them, yet the assertion
                // expects them as the numbers 5 and 7.
                ControllerContext = new ControllerContext { RouteData = new RouteData(new RouteValueDictionary { ["databaseId"] = "5", ["selectionId"] = "7" }) }
            };

            await controller.AddToDashboardAsync(new AddScatterToDashboardRequest { DashboardId = 3, DatabaseId = 6, SelectionId = 9, ChartSettings = new() });

            // Selection 7 and database 5 come from the route; the body's 9 and 6 are not used.
            Assert.Equal((7, 5), (dataWidget.lSelectionID, widget.DatabaseId));
        }
    }
}
