/*
 * Exposes sample point types under a database-scoped route: listing, fetching, adding, updating,
 * checking a name and listing by status. The full list and the name check read the type repository
 * directly, while single-type reads, writes and the status listing go through the type manager.
 * Writes and the status listing first take the caller's principalities from the factory and pass
 * them with the manager call. AutoMapper converts requests to SamplePointType domain objects and
 * results to response models.
 */
using AutoMapper;

using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.SamplePoints;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints;
using RENBEBEX.BOL.Interfaces.Managers.SamplePoints;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Objects;
using RENBEBEX.PrinoNex.Models.Requests.SamplePoints;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.SamplePoints;

using Microsoft.AspNetCore.Mvc;

using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;

namespace RENBEBEX.PrinoNex.Controllers.api.SamplePoints;

[Route("api/{databaseId:int}/samplepointtypes")]
[ApiController]
public class SamplePointTypeApiController : ControllerBase
{
    #region Fields

    private readonly ISamplePointTypeManager _samplePointTypeManager;
    private readonly IUserPrincipalityFactory _userPrincipalityFactory;
    private readonly ISamplePointTypeRepository _samplePointTypeRepository;
    private readonly IMapper _mapper;

    #endregion Fields

    #region Constructors

    public SamplePointTypeApiController(ISamplePointTypeManager samplePointTypeManager,
        IUserPrincipalityFactory userPrincipalityFactory,
        ISamplePointTypeRepository samplePointTypeRepository,
        IMapper mapper)
    {
        _samplePointTypeManager = samplePointTypeManager;
        _userPrincipalityFactory = userPrincipalityFactory;
        _samplePointTypeRepository = samplePointTypeRepository;
        _mapper = mapper;
    }

    #endregion Constructors

    #region GET

    /// <summary>
    /// The ObjectCache attribute is keyed to ObjectType.SamplePointCategory here; the repository
    /// list is mapped without any user filter, role or feature attribute.
    /// </summary>
    [HttpGet("")]
    [ObjectCache(ObjectType = ObjectType.SamplePointCategory)]
    public async Task<IActionResult> GetTypesAsync()
    {
        var types = await _samplePointTypeRepository.GetAllAsync().ConfigureAwait(false);
        return Ok(_mapper.Map<IEnumerable<SamplePointTypeResponse>>(types));
    }

    /// <summary>
    /// Reading a single type needs Role.FullAccess and the Wells feature, while add and update are
    /// marked with Role.Customer.
    /// </summary>
    [HttpGet("{samplePointTypeId:int}")]
    [RoleAuthorize(Role.FullAccess)]
    [FeatureAuthorize(FeatureCode.Wells)]

    public async Task<IActionResult> GetAsync(int samplePointTypeId)
    {
        SamplePointType type = await _samplePointTypeManager.GetAsync(samplePointTypeId).ConfigureAwait(false);
        SamplePointTypeResponse response = _mapper.Map<SamplePointTypeResponse>(type);

        return Ok(response);
    }
    #endregion

    #region POST
    /// <summary>
    /// The manager receives the mapped type and the principalities and returns the new id, which
    /// becomes the 200 body.
    /// </summary>
    [HttpPost("")]
    [RoleAuthorize(Role.Customer)]
    [FeatureAuthorize(FeatureCode.Wells)]
    public async Task<IActionResult> AddAsync([FromBody] SamplePointTypeRequest request)
    {
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
        var samplePointType = _mapper.Map<SamplePointType>(request);
        int newSamplePointTypeId = await _samplePointTypeManager.AddAsync(samplePointType, userPrincipalities).ConfigureAwait(false);

        return Ok(newSamplePointTypeId);
    }
    #endregion

    #region PUT
    /// <summary>
    /// As with groups, no id parameter is taken, so the mapped request decides which type is
    /// updated; only 200 with no body is returned.
    /// </summary>
    [HttpPut("{samplePointTypeId:int}")]
    [RoleAuthorize(Role.Customer)]
    [FeatureAuthorize(FeatureCode.Wells)]
    public async Task<IActionResult> UpdateAsync([FromBody] SamplePointTypeRequest request)
    {
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

        var samplePointType = _mapper.Map<SamplePointType>(request);
        await _samplePointTypeManager.UpdateAsync(samplePointType, userPrincipalities).ConfigureAwait(false);

        return Ok();
    }

    /// <summary>
    /// Unlike the group name check, IsDeleted is copied straight from the type's own IsDeleted flag
    /// instead of being derived from a status. Example: a type found with Id 4 and IsDeleted false
    /// gives Exists true, ExistingObjectId 4 and IsDeleted false; no match gives Exists false only.
    /// </summary>
    [HttpPost("validatename")]
    [RoleAuthorize(Role.FullAccess)]
    [FeatureAuthorize(FeatureCode.Wells)]
    public async Task<IActionResult> ValidateExistenceAsync([FromBody] ValidateObjectRequest validateObject)
    {
        var objectExists = new ObjectExistsResponse();
        var samplePointType = await _samplePointTypeRepository.GetByNameAsync(validateObject.Name).ConfigureAwait(false);
        if (samplePointType != null)
        {
            objectExists.Exists = true;
            objectExists.ExistingObjectId = samplePointType.Id;
            objectExists.IsDeleted = samplePointType.IsDeleted;
        }
        else
        {
            objectExists.Exists = false;
        }
        return Ok(objectExists);
    }

    [HttpPost("withstatus")]
    public async Task<IActionResult> ForUserWithStatusAsync([FromBody] StatusFilter statusFilter)
    {
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

        var sampleTypes = await _samplePointTypeManager.GetForUserWithStatusFilterAsync(statusFilter, userPrincipalities).ConfigureAwait(false);

        // The filtered result is mapped to EntityNamePairWithChildrenResponse rather than
        // SamplePointTypeResponse, so callers get a different shape from GetTypesAsync.
        return Ok(_mapper.Map<IEnumerable<EntityNamePairWithChildrenResponse>>(sampleTypes));
    }
    #endregion
}
