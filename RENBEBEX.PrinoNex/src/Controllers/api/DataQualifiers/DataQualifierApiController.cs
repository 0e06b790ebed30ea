using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.DataQualifiers;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.DataQualifiers;
using RENBEBEX.PrinoNex.Models.Requests.Objects;
using RENBEBEX.BOL.Domain.Audits;
using RENBEBEX.BOL.Domain.DataQualifiers;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.PrinoNex.Models.Responses.DataQualifiers;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Controllers.api.DataQualifiers;

/// <summary>
/// Provides API endpoints for managing data qualifiers.
/// </summary>
/// <param name="mapper">The AutoMapper instance.</param>
/// <param name="dataQualifierManager">The manager for data qualifiers.</param>
/// <param name="userPrincipalityFactory">The factory for creating user principalities.</param>
/// <param name="dataQualifierAuditHistoryManager">The manager for data qualifier audit histories.</param>
[Route("api/{databaseId:int}/dataqualifiers")]
[ApiController]
public class DataQualifierApiController(IMapper mapper, IDataQualifierManager dataQualifierManager, IUserPrincipalityFactory userPrincipalityFactory, IDataQualifierAuditHistoryManager dataQualifierAuditHistoryManager) : ControllerBase
{
    private readonly IMapper _mapper = mapper;
    private readonly IDataQualifierManager _dataQualifierManager = dataQualifierManager;
    private readonly IUserPrincipalityFactory _userPrincipalityFactory = userPrincipalityFactory;
    private readonly IDataQualifierAuditHistoryManager _dataQualifierAuditHistoryManager = dataQualifierAuditHistoryManager;

    /// <summary>
    /// Asynchronously adds a new data qualifier.
    /// </summary>
    /// <param name="request">The data qualifier details.</param>
    /// <returns>An <see cref="IActionResult" /> representing the operation result.</returns>
    [HttpPost("")]
    [RoleAuthorize(Role.DataAdministrator)]
    [FeatureAuthorize([FeatureCode.DataQualifier, FeatureCode.Data], Condition = BooleanCondition.Or)]
    public async Task<IActionResult> AddAsync([FromBody] DataQualifierRequest request)
    {
        // Principalities are passed to the manager with the new qualifier.
        UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

        var dataQualifier = _mapper.Map<DataQualifier>(request);
        int id = await _dataQualifierManager.AddAsync(dataQualifier, userPrincipalities).ConfigureAwait(false);
        // The body of the response is the id the manager returns for the new qualifier.
        return Ok(id);
    }

    /// <summary>
    /// Asynchronously retrieves all data qualifiers.
    /// </summary>
    /// <returns>An <see cref="IActionResult" /> representing the operation result.</returns>
    [HttpGet("")]
    public async Task<IActionResult> GetAllAsync()
    {
        // Unlike the other endpoints here, listing has no role or feature attribute, so any caller
        // who reaches this controller can read every qualifier.
        IEnumerable<FilteredDataQualifier> response = await _dataQualifierManager.GetAllAsync().ConfigureAwait(false);

        return Ok(_mapper.Map<IEnumerable<FilteredDataQualifierResponse>>(response));
    }

    /// <summary>
    /// Asynchronously retrieves a specific data qualifier.
    /// </summary>
    /// <param name="dataQualifierId">The data qualifier identifier.</param>
    /// <returns>An <see cref="IActionResult" /> representing the operation result.</returns>
    [HttpGet("{dataQualifierId:int}")]
    [RoleAuthorize(Role.DataAdministrator)]
    [FeatureAuthorize([FeatureCode.DataQualifier, FeatureCode.Data], Condition = BooleanCondition.Or)]
    public async Task<IActionResult> GetAsync(int dataQualifierId)
    {
        DataQualifier response = await _dataQualifierManager.GetAsync(dataQualifierId).ConfigureAwait(false);

        return Ok(_mapper.Map<DataQualifierResponse>(response));
    }

    /// <summary>
    /// Asynchronously retrieves the audit history of a specific data qualifier.
    /// </summary>
    /// <param name="dataQualifierId">The data qualifier identifier.</param>
    /// <returns>An <see cref="IActionResult" /> representing the operation result.</returns>
    [HttpGet("{dataQualifierId:int}/history")]
    [RoleAuthorize(Role.DataAdministrator)]
    [FeatureAuthorize([FeatureCode.DataQualifier, FeatureCode.Data], Condition = BooleanCondition.Or)]
    public async Task<IActionResult> GetAuditHistoryAsync(int dataQualifierId)
    {
        IEnumerable<AuditHistory> history = await _dataQualifierAuditHistoryManager.GetHistoryAsync(dataQualifierId).ConfigureAwait(false);
        return Ok(_mapper.Map<IEnumerable<AuditHistoryResponse>>(history));
    }

    /// <summary>
    /// Asynchronously updates an existing data qualifier.
    /// </summary>
    /// <param name="request">The request data qualifier by <see cref="DataQualifierRequest"/>.</param>
    /// <returns>An <see cref="IActionResult" /> representing the operation result.</returns>
    [HttpPut("{dataQualifierId:int}")]
    [RoleAuthorize(Role.Supervisor)]
    [FeatureAuthorize([FeatureCode.DataQualifier, FeatureCode.Data], Condition = BooleanCondition.Or)]
    public async Task<IActionResult> UpdateAsync([FromBody] DataQualifierRequest request)
    {
        UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

        // The id comes from the request body; the dataQualifierId route value is never read, so
        // the two can disagree.
        var dataQualifier = _mapper.Map<DataQualifier>(request);
        int id = await _dataQualifierManager.UpdateAsync(dataQualifier, userPrincipalities).ConfigureAwait(false);
        return Ok(id);
    }

    /// <summary>
    /// Validate if a Data Qualifier already exist in the database.
    /// </summary>
    /// <param name="validateObject">The validate data qualifier request.</param>
    /// <returns>An <see cref="IActionResult"/> indicating whether the data qualifier exists, as well as the exist object id and whether
    /// it is a deleted object.</returns>
    [HttpPost("validatename")]
    [RoleAuthorize(Role.DataAdministrator)]
    [FeatureAuthorize([FeatureCode.DataQualifier, FeatureCode.Data], Condition = BooleanCondition.Or)]
    public async Task<IActionResult> ValidateExistenceAsync([FromBody] ValidateObjectRequest validateObject)
    {
        var objectExists = new ObjectExistsResponse();
        // A name match means the qualifier exists; this path never reports a deleted match, so
        // IsDeleted is false whenever Exists is true.
        DataQualifier existingDataQualifier = await _dataQualifierManager.GetByNameAsync(validateObject.Name).ConfigureAwait(false);

        if (existingDataQualifier != null)
        {
            objectExists.Exists = true;
            objectExists.ExistingObjectId = existingDataQualifier.Id;
            objectExists.IsDeleted = false;
        }
        else
        {
            // ExistingObjectId is left at its default when no match is found.
            objectExists.Exists = false;
        }

        return Ok(objectExists);
    }
}
