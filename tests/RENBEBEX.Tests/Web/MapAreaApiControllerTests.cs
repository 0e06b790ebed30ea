/*
 * Posts map areas to the controller, which is built with fakes. The repository fake records every
 * call, answering SaveAreaAsync with id 9 and anything else with true, and object access is
 * granted only when the third argument is 7. A post for selection 8 must be refused with nothing
 * touched; one for selection 7 must return the saved id.
 */
using AutoMapper;
using Microsoft.AspNetCore.Mvc;
using RENBEBEX.BOL.Domain.Mapping;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Mapping;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Security;
using RENBEBEX.PrinoNex.Controllers.api.Mapping;
using RENBEBEX.PrinoNex.Models.Requests.Mapping;
using Xunit;

namespace RENBEBEX.Tests.Web
{
    /// <summary>A map area posted by a user with rights on selection 7 only.</summary>
    public class MapAreaApiControllerTests
    {
        [Fact]
        public async Task Post_NamingAnotherSelection_IsRefusedUnsaved()
        {
            var calls = new List<string>();
            var principalities = new UserPrincipalities(new GatewayUser { Id = Guid.NewGuid(), Username = "ann" }, [], [], 4, false);
            var controller = new MapAreaApiController(
                Fake<IMapAreaRepository>.Create((m, a) => { calls.Add(m.Name); return m.Name == nameof(IMapAreaRepository.SaveAreaAsync) ? Task.FromResult<int?>(9) : Task.FromResult(true); }),
                Fake<IMapper>.Create((m, a) => new MapArea()),
                null,
                Fake<IUserPrincipalityFactory>.Create((m, a) => principalities),
                Fake<IObjectAccessRepository>.Create((m, a) => Task.FromResult((int)a[2] == 7)));

            Assert.IsType<UnauthorizedResult>(await controller.PostAsync(new MapAreaRequest { SelectionId = 8 }));
            // An empty list shows that the refusal came before any repository call, including the
            // save.
            Assert.Empty(calls);

            // The Ok value is the 9 that the repository fake returns from SaveAreaAsync.
            Assert.Equal(9, Assert.IsType<OkObjectResult>(await controller.PostAsync(new MapAreaRequest { SelectionId = 7 })).Value);
        }
    }
}
