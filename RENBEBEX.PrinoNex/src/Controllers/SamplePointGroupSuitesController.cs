/*
 * Shows the sample point group suites page to Expert users with that feature, filling a drop-down
 * with every sample point group by id and long name. The settings are injected lazily and resolved
 * only inside Index, when the current database id is read.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints;
using RENBEBEX.PrinoNex.AppCode;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers;

[Route("SamplePointGroupSuites")]
[RoleAuthorize(Role.Expert)]
[FeatureAuthorize(FeatureCode.SamplePointGroupSuites)]
public class SamplePointGroupSuitesController : BaseController
{
    private readonly ISamplePointGroupRepository _samplePointGroupRepository;
    private readonly Lazy<ISettings> _settings;

    public SamplePointGroupSuitesController(
        ISamplePointGroupRepository samplePointGroupRepository,
        Lazy<ISettings> settings
    )
    {
        _samplePointGroupRepository = samplePointGroupRepository;
        _settings = settings;
    }

    [HttpGet("")]
    public async Task<ActionResult> Index()
    {
        var databaseId = _settings.Value.CurrentDatabaseID.GetValueOrDefault();
        var groups = await _samplePointGroupRepository.GetAllAsync().ConfigureAwait(false);

        // AllSamplePointGroups
        IEnumerable<KeyValuePair<int, string>> allGroups = groups.Select(x => new KeyValuePair<int, string>(x.Id, x.LongName)).ToList();
        // A placeholder with key 0 and the translated "SelectAnOption" text goes at the top of the
        // list, so a selected value of 0 means no group was chosen.
        allGroups = allGroups.Prepend(new(0, Translation.TranslateAndFill("SelectAnOption")));

        var model = new SamplePointGroupViewModel
        {
            AllGroups = allGroups
        };

        model.DatabaseId = databaseId;

        return View(model);
    }
}
