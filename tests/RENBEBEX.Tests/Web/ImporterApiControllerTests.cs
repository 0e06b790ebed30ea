/*
 * Asks ImporterApiController for the scheduled import log of importer 4. The user holds no
 * features and no roles, and the importer manager records any call. The test expects a redirect to
 * the FeatureNotEnabled action and no call on the manager.
 */
using Microsoft.AspNetCore.Mvc;
using RENBEBEX.BOL.Interfaces.Managers.Importers;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Services.Security;
using RENBEBEX.PrinoNex.Controllers.api.Importing;
using Xunit;

namespace RENBEBEX.Tests.Web
{
    /// <summary>The importer reads, for a user who is no admin and holds none of the importer features.</summary>
    public class ImporterApiControllerTests
    {
        [Fact]
        public async Task ImportLog_OfAUserWithoutAdminOrImporterFeatures_IsSentToFeatureNotEnabledUnread()
        {
            // Set by any call on the importer manager, so it stays false only if the log is never
            // read.
            var logRead = false;
            var controller = new ImporterApiController(null,
                Fake<IImporterManager>.Create((m, a) => { logRead = true; return Task.FromResult<IEnumerable<KeyValuePair<DateTime, string>>>([]); }),
                null,
                Fake<IUserPrincipalityFactory>.Create((m, a) => null),
                Fake<IFeatureCheckManager>.Create((m, a) => Task.FromResult(false)),
                Fake<IRoleChecker>.Create((m, a) => false),
                null);

            // IsType checks the result type and casts it in one step.
            var result = Assert.IsType<RedirectToRouteResult>(await controller.GetScheduledImportLogAsync(4));

            Assert.Equal("FeatureNotEnabled", result.RouteValues["action"]);
            Assert.False(logRead);
        }
    }
}
