/*
 * Returns the sample types found in a selection, read straight from the repository, to callers who
 * pass the selection and the setup feature checks.
 */
using RENBEBEX.BOL.Interfaces.Repositories.Data.SampleTypes;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Selections;

[ApiController]
[Route("api/{databaseId:int}/Selection/{selectionId:int}/sampletypes")]
[ObjectAuthorize(RENBEBEX.BOL.Domain.Enums.Objects.ObjectType.Selection, "selectionId")]
[FeatureAuthorize(RENBEBEX.BOL.Domain.Enums.Security.FeatureCode.SelectionSetup)]
public class SelectionSampleTypeApiController : ControllerBase
{
    private readonly ISampleTypeRepository _sampleTypeRepository;

    public SelectionSampleTypeApiController(
        ISampleTypeRepository sampleTypeRepository)
    {
        _sampleTypeRepository = sampleTypeRepository;
    }

    [HttpGet]
    [Route("")]
    public async Task<IActionResult> AllSampleTypesInSelectionAsync(int selectionId)
    {
        // The repository result goes back as it is, with no mapping.
        var sampleTypes = await _sampleTypeRepository.GetInSelectionAsync(selectionId).ConfigureAwait(false);

        return Ok(sampleTypes);
    }
}
