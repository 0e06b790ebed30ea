/*
 * Checks that each widget controller under a dashboard route reads or changes a widget only
 * through the dashboard that holds it. A shared fake manager places any requested widget on
 * dashboard 2 and records every other call. The requests name dashboard 1, or copy to dashboard 3,
 * so each action must refuse with NotFound or Forbid before any save, delete or read. Flags on the
 * other fakes show they were never called, and the last test reads the attributes on the report
 * update action by reflection.
 */
using System.Reflection;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Routing;
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers;
using RENBEBEX.BOL.Interfaces.Managers.Dashboards;
using RENBEBEX.BOL.Interfaces.Managers.Importing;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Controllers.api.Dashboards;
using RENBEBEX.PrinoNex.Models.Requests.Dashboards;
using Xunit;

namespace RENBEBEX.Tests.Web
{
    /// <summary>The widget controllers of api/dashboards/{dashboardId}: a widget is read or changed only through the dashboard that holds it.</summary>
    public class DashboardWidgetControllersTests
    {
        /// <summary>A dashboard manager that holds widget 466 on dashboard 2 and notes every other call.</summary>
        private static IDashboardManager Manager(List<string> calls) => Fake<IDashboardManager>.Create((m, a) =>
        {
            // GetWidgetAsync answers with a widget of the requested id on dashboard 2, so the
            // dashboard check always has something to compare against.
            if (m.Name == nameof(IDashboardManager.GetWidgetAsync))
                return Task.FromResult(new DashboardWidget { Id = (int)a[0], DashboardId = 2 });
            // Any other call is recorded and answered with a finished Task<int>, so an empty list
            // proves nothing else ran.
            calls.Add(m.Name);
            return Task.FromResult(0);
        });

        [Fact]
        public async Task SaveSettings_CopyingToADashboardTheUserCannotEdit_IsRefusedUnsaved()
        {
            var calls = new List<string>();
            var controller = new DashboardWidgetApiController(Manager(calls), null,
                Fake<IUserPrincipalityFactory>.Create((m, a) => null),
                Fake<IDashboardPermissionManager>.Create((m, a) => Task.FromResult((int)a[1] == 2)))
            {
                // SaveSettingsAsync takes no dashboard argument, so the dashboardId it needs is
                // supplied here through the route data.
                ControllerContext = new ControllerContext { RouteData = new RouteData(new RouteValueDictionary { ["dashboardId"] = "2" }) }
            };

            // Widget 466 does sit on route dashboard 2; only the request's DashboardId of 3 is not
            // editable. The result must be Forbid, with nothing saved.
            Assert.IsType<ForbidResult>(await controller.SaveSettingsAsync(466, new WidgetSettingsRequest { Title = "Flow", DashboardId = 3 }));
            Assert.Empty(calls);
        }

        [Fact]
        public async Task Delete_OfAWidgetOnAnotherDashboard_IsNotFoundAndKept()
        {
            var calls = new List<string>();
            // Delete needs only the manager; the other dependencies stay null.
            var controller = new DashboardWidgetApiController(Manager(calls), null, null, null);

            // Dashboard 1 does not hold widget 466, so the delete must report NotFound without any
            // recorded manager call.
            Assert.IsType<NotFoundResult>(await controller.DeleteAsync(1, 466));
            Assert.Empty(calls);
        }

        [Fact]
        public async Task ImportSummary_OfAWidgetOnAnotherDashboard_IsNotFoundUnread()
        {
            var read = false;
            // Manager([]) passes a throwaway list; the read flag on the summary fake is what shows
            // whether data was fetched.
            var controller = new DashboardImportSummaryApiController(Fake<IImportSummaryManager>.Create((m, a) => { read = true; return null; }), null, Manager([]));

            Assert.IsType<NotFoundResult>(await controller.GetDataAsync(1, 466));
            Assert.False(read);
        }

        [Fact]
        public async Task ListObligationStatusAndReports_OfAWidgetOnAnotherDashboard_AreNotFoundUnread()
        {
            var read = false;
            var list = new DashboardListApiController(Fake<IDashboardListWidgetManager>.Create((m, a) => { read = true; return null; }), Manager([]));
            var obligationStatus = new DashboardObligationStatusApiController(
                Fake<IDashboardObligationStatusWidgetManager>.Create((m, a) => { read = true; return null; }), null, null, Manager([]));
            var reports = new DashboardReportApiController(Fake<IDashboardReportWidgetManager>.Create((m, a) => { read = true; return null; }), null, null, Manager([]));

            Assert.IsType<NotFoundResult>(await list.GetDataAsync(1, 466));
            Assert.IsType<NotFoundResult>(await obligationStatus.GetDataAsync(1, 466));
            Assert.IsType<NotFoundResult>(await reports.GetDataAsync(1, 466));
            Assert.False(read);
        }

        [Fact]
        public async Task ReportUpdate_OfABodyWidgetOnAnotherDashboard_IsNotFoundUnchanged()
        {
            var updated = false;
            var controller = new DashboardReportApiController(Fake<IDashboardReportWidgetManager>.Create((m, a) => { updated = true; return null; }), null, null, Manager([]));

            // The widget id comes in the request body, and it must still be checked against route
            // dashboard 1.
            Assert.IsType<NotFoundResult>(await controller.UpdateAsync(1, new ReportWidgetDataRequest { Id = 466, Title = "Reports" }));
            Assert.False(updated);
        }

        [Fact]
        public void ReportUpdate_NeedsEditRightsOnTheRouteDashboard()
        {
            // GetCustomAttributes<T> reads the ObjectAuthorize attributes declared on the update
            // method itself.
            var attributes = typeof(DashboardReportApiController).GetMethod(nameof(DashboardReportApiController.UpdateAsync)).GetCustomAttributes<ObjectAuthorizeAttribute>();

            // The update must carry an object check in edit mode on the route's dashboardId, so
            // editing rights on that dashboard are required for the action.
            Assert.Contains(attributes, x => x.RouteParameterName == "dashboardId" && x.Mode == PermissionType.Edit);
        }
    }
}
