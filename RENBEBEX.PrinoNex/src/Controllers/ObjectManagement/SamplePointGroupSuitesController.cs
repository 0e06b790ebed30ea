/*
 * Shows the sample point group suites page to custodians who have the suites feature. It loads
 * every sample point group from the repository and turns each into an id and long-name pair. A
 * translated placeholder goes first in the list, and the list goes to the view with the current
 * database id.
 */
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Managers.Users;
using RENBEBEX.PrinoNex.Managers.Locales;
using RENBEBEX.PrinoNex.Models.ViewModels.SamplePoints;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.ObjectManagement
{
    [Route("SamplePointGroupSuites")]
    [RoleAuthorize(RENBEBEX.BOL.Domain.Enums.Security.Role.Custodian)]
    [FeatureAuthorize(RENBEBEX.BOL.Domain.Enums.Security.FeatureCode.SamplePointGroupSuites)]

    public class SamplePointGroupSuitesController : BaseController
    {
        private readonly ISamplePointGroupRepository _samplePointGroupRepository;
        /// <summary>
        /// Held as Lazy, so the settings are resolved only when IndexAsync reads Value.
        /// </summary>
        private readonly Lazy<ISettings> _settings;

        public SamplePointGroupSuitesController(
            ISamplePointGroupRepository samplePointGroupRepository,
            Lazy<ISettings> settings)
        {
            _samplePointGroupRepository = samplePointGroupRepository;
            _settings = settings;
        }

        [HttpGet("")]
        public async Task<ActionResult> IndexAsync()
        {
            // This yields 0 when no current database is selected.
            var databaseId = _settings.Value.CurrentDatabaseID.GetValueOrDefault();
            var groupsInDb = await _samplePointGroupRepository
                                    .GetAllAsync()
                                    .ConfigureAwait(false);
            // The placeholder comes first with key 0. The group ids that follow come straight from
            // the repository.
            var groups = groupsInDb
                            .Select(x => new KeyValuePair<int, string>(x.Id, x.LongName))
                            .ToList()
                            .Prepend(new KeyValuePair<int, string>(0, Translation.TranslateAndFill("SelectAnOption", true)));

            var viewModel = new SamplePointGroupViewModel { AllGroups = groups };

            viewModel.DatabaseId = databaseId;
            return View(viewModel);
        }
    }
}
