/*
 * Returns every sample point in a selection through one GET endpoint. The repository objects are
 * sent back as they come, with no mapping. Callers need selection access and the sample management
 * feature.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;
using FC = RENBEBEX.BOL.Domain.Enums.Security.FeatureCode;

namespace RENBEBEX.PrinoNex.Controllers.api.Selections;

[ObjectAuthorize(ObjectType.Selection)]
[FeatureAuthorize(FC.CanManageSample)]
[Route("api/{databaseId:int}/Selection/{selectionId:int}/SamplePoint")]
[ApiController]
public class SelectionSamplePointApiController : ControllerBase
{
    private readonly ISamplePointRepository _samplePointRepository;
    private readonly IMapper _mapper;

    public SelectionSamplePointApiController(ISamplePointRepository samplePointRepository, IMapper mapper)
    {
        _samplePointRepository = samplePointRepository;
        _mapper = mapper;
    }

    [Route("")]
    [AcceptVerbs("GET")]
    public async Task<IActionResult> AllSamplePointsInSelectionAsync(int selectionId)
    {
        var samplePoints = await _samplePointRepository.GetAllInSelectionAsync(selectionId).ConfigureAwait(false);
        return Ok(samplePoints);
    }
}
