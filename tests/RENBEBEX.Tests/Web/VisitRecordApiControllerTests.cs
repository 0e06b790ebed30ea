/*
 * Two tests build visit API controllers from Fake<T>.Create handlers that receive the called
 * method and its arguments, and pass null for dependencies the path under test does not touch. The
 * first shows that cancelling a checkout is allowed or refused according to the user's rights on
 * the visit that the checkout belongs to. The second shows that calendar visit details check
 * access on the visit's monitoring schedule.
 */
using AutoMapper;
using Microsoft.AspNetCore.Mvc;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.MonitoringSchedules.Visits;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Security;
using RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules;
using RENBEBEX.BOL.Interfaces.Managers.MonitoringSchedules;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.MonitoringSchedules;
using RENBEBEX.PrinoNex.Controllers.api.MonitoringSchedules;
using Xunit;

namespace RENBEBEX.Tests.Web
{
    /// <summary>The field app's visit calls, for a user with rights on visit 40 only.</summary>
    public class VisitRecordApiControllerTests
    {
        [Fact]
        public async Task CancelCheckout_OfAVisitWithoutRights_IsRefusedUncancelled()
        {
            var cancelled = new List<int>();
            // The checkout repository maps checkout 3 to visit 41 and any other checkout to visit
            // 40. The permission manager grants access only when its second argument is 40. So
            // checkout 3 is refused and checkout 2 is allowed.
            var controller = new VisitRecordApiController(
                Fake<IVisitRecordManager>.Create((m, a) => { cancelled.Add((int)a[0]); return Task.FromResult(true); }),
                null, null, null, null, null, null, null,
                Fake<IUserPrincipalityFactory>.Create((m, a) => null),
                null, null, null, null, null, null, null, null,
                Fake<IObjectPermissionsAccessManager>.Create((m, a) => Task.FromResult((int)a[1] == 40)),
                Fake<IVisitRecordCheckoutRepository>.Create((m, a) => Task.FromResult<int?>((int)a[0] == 3 ? 41 : 40)));

            Assert.IsType<UnauthorizedResult>(await controller.CancelVisitAsync(3));
            Assert.IsType<OkResult>(await controller.CancelVisitAsync(2));
            // The list holds the first argument of each call to the visit manager. It holds only
            // 2, so the refused call for checkout 3 never reached the manager.
            Assert.Equal([2], cancelled);
        }
    

        [Fact]
        public async Task CalendarVisitDetails_ShowTheRightsOnTheVisitsSchedule()
        {
            var checkedObjects = new List<(ObjectType, int)>();
            // The last argument is a factory that takes one value and returns an object access
            // repository. Each access check records the object type and id taken from its second
            // and third arguments.
            var controller = new CalendarVisitRecordApiController(
                Fake<IVisitRecordManager>.Create((m, a) => Task.FromResult(new Visit { Id = 40, MonitoringScheduleId = 7 })),
                Fake<IMapper>.Create((m, a) => new CalendarVisitResponse()),
                null,
                Fake<IUserPrincipalityFactory>.Create((m, a) => null),
                _ => Fake<IObjectAccessRepository>.Create((m, a) => { checkedObjects.Add(((ObjectType)a[1], (int)a[2])); return Task.FromResult(true); }));

            await controller.VisitDetailsAsync(1, 40);

            // The visit has Id 40 and MonitoringScheduleId 7, so the single check is on schedule 7
            // and not on visit 40.
            Assert.Equal([(ObjectType.MonitoringSchedule, 7)], checkedObjects);
        }
}
}
