/*
 * Serves the list of variable types as integer-keyed name pairs. The single GET action reads every
 * type from the repository. AutoMapper then turns them into KeyValuePair<int, string> entries,
 * which go back in a 200 response.
 */
using AutoMapper;
using RENBEBEX.BOL.Interfaces.Repositories.Data.ObjectManagement;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;
using System.Diagnostics.CodeAnalysis;

namespace RENBEBEX.PrinoNex.Controllers.api.ObjectManagement;

// Inside the namespace, so that Domain names this alias rather than RENBEBEX.PrinoNex.Domain.
using Domain = RENBEBEX.BOL.Domain;

/// <summary>
/// The route requires an integer databaseId segment, but the action takes no parameter for it, so
/// the value only shapes URL matching here.
/// </summary>
[Route("api/{databaseId:int}/variabletype")]
[ApiController]
public class VariableTypeController : ControllerBase
{
    private readonly IVariableTypeRepository _variableTypeRepository;
    private readonly IMapper _mapper;

    public VariableTypeController(IVariableTypeRepository variableTypeRepository, IMapper mapper)
    {
        _variableTypeRepository = variableTypeRepository;
        _mapper = mapper;
    }

    [HttpGet]
    [Route("")]
    [FeatureAuthorize(Domain.Enums.Security.FeatureCode.MobilePro,
                      Domain.Enums.Security.FeatureCode.ManageSamplePoints,
                      Condition = Domain.Enums.Security.BooleanCondition.And)]
    public IActionResult AllVariableTypes()
    {
        var varTypes = _variableTypeRepository.GetAllVariableTypes();
        var varTypeKeyValueList = _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(varTypes);

        return Ok(varTypeKeyValueList);
    }
}
