/*
 * Reads and sets which variable suites are assigned to one sample point group, with the group id
 * taken from the route. Reads go straight to the suite repository, while assignment changes go
 * through the suite manager.
 */
using RENBEBEX.BOL.Interfaces.Managers.Variables;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Variables;
using RENBEBEX.PrinoNex.Attributes;

using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;

using RENBEBEX.BOL.Domain.Enums.Security;

namespace RENBEBEX.PrinoNex.Controllers.api.SamplePoints;

[Route("api/{databaseId:int}/samplepointgroups/{samplePointGroupId:int}/suites")]
[ApiController]
public class SamplePointGroupSuitesApiController : ControllerBase
{
    #region Fields

    private readonly IVariableSuiteRepository _variableSuiteRepository;
    private readonly IVariableSuiteManager _variableSuiteManager;

    #endregion Fields

    #region Constructors

    public SamplePointGroupSuitesApiController(IVariableSuiteRepository variableSuiteRepository, IVariableSuiteManager variableSuiteManager)
    {
        _variableSuiteRepository = variableSuiteRepository;
        _variableSuiteManager = variableSuiteManager;
    }

    #endregion Constructors

    #region GET, PUT, DELETE

    [HttpGet()]
    [Route("")]
    public async Task<IActionResult> GetAssignedVariableSuitesAsync(int samplePointGroupId)
    {
        // The assigned suites are returned as int and string pairs exactly as the repository
        // yields them, with no mapping or access check.
        IEnumerable<KeyValuePair<int, string>> result = await _variableSuiteRepository.GetAssignedSuitesForGroupAsync(samplePointGroupId).ConfigureAwait(false);

        return Ok(result);
    }

    /// <summary>
    /// The body is a JSON array of suite ids, such as [3, 5]; the manager applies it to the group
    /// and the action answers true once that completes, so an error shows up only as an exception.
    /// </summary>
    [HttpPost("")]
    [RoleAuthorize(Role.Customer)]
    [FeatureAuthorize(FeatureCode.Wells)]
    public async Task<IActionResult> AssignSuitesToGroupAsync(int samplePointGroupId, [FromBody] IEnumerable<int> suiteIds)
    {
        await _variableSuiteManager.UpdateSamplePointGroupAssignmentsAsync(samplePointGroupId, suiteIds).ConfigureAwait(false);
        return Ok(true);
    }

    #endregion GET, PUT, DELETE
}
