/*
 * Exposes sample-type endpoints under a route that carries a database id. The actions map between
 * request or response models and domain objects with AutoMapper and hand the work to the
 * sample-type manager. Add and update first read the caller's principalities from the factory,
 * pass them to the manager with the mapped SampleType, and return the id the manager hands back.
 * The reads either pass manager results through or map them into list, detailed or single-item
 * shapes. The name check turns a duplicate lookup into an existence response.
 */
using AutoMapper;
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.SampleTypes;
using RENBEBEX.BOL.Enums;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.SampleTypes;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.SampleType;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.SampleTypes;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.SampleTypes
{
    [ApiController]
    [Route("api/{databaseId:int}/sampletypes")]
    public class SampleTypeApiController : ControllerBase
    {
        #region Fields

        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly ISampleTypeManager _sampleTypeManager;
        private readonly IMapper _mapper;

        #endregion

        #region Constructor

        public SampleTypeApiController(ISampleTypeManager sampleTypeManager, IMapper mapper, IUserPrincipalityFactory userPrincipalityFactory)
        {
            _sampleTypeManager = sampleTypeManager;
            _mapper = mapper;
            _userPrincipalityFactory = userPrincipalityFactory;
        }

        #endregion

        #region Methods

        [HttpPost("")]
        [RoleAuthorize(Role.Editor)]
        public async Task<IActionResult> AddAsync([FromBody] SampleTypeSaveRequest request)
        {
            BOL.Domain.Users.UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            SampleType sampleType = _mapper.Map<SampleType>(request);
            // The id returned by the manager overwrites whatever the mapping set, and that id is
            // what the client receives.
            sampleType.Id = await _sampleTypeManager.AddAsync(sampleType, userPrincipalities).ConfigureAwait(false);
            return Ok(sampleType.Id);
        }

        [HttpGet("")]
        public async Task<IActionResult> GetAsync()
        {
            IEnumerable<FilteredSampleType> sampleTypes = await _sampleTypeManager.GetAllAsync().ConfigureAwait(false);
            // GetAsync and GetDetailedAsync both start from the same GetAllAsync call. Here each
            // result is reduced to a key/value pair through the configured mapping, while the
            // detailed action maps to FilteredSampleTypeResponse.
            IEnumerable<KeyValuePair<int, string>> results = _mapper.Map<IEnumerable<KeyValuePair<int, string>>>(sampleTypes);

            return Ok(results);
        }

        /// <summary>
        /// Unlike the two full-list actions, this list is narrowed by the manager using the
        /// caller's principalities, and the action carries an ObjectCache attribute tagged with the
        /// SampleType object type.
        /// </summary>
        [HttpGet("currentuser")]
        [ObjectCache(ObjectType = ObjectType.SampleType)]
        public async Task<IActionResult> GetForUserAsync()
        {
            BOL.Domain.Users.UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            IEnumerable<KeyValuePair<int, string>> sampleTypes = await _sampleTypeManager.GetForUserAsync(userPrincipalities).ConfigureAwait(false);
            return Ok(sampleTypes);
        }

        [HttpGet("detailed")]
        public async Task<IActionResult> GetDetailedAsync()
        {
            IEnumerable<FilteredSampleType> sampleTypes = await _sampleTypeManager.GetAllAsync().ConfigureAwait(false);
            return Ok(_mapper.Map<IEnumerable<FilteredSampleTypeResponse>>(sampleTypes));
        }

        [HttpGet("{sampleTypeId:int}")]
        [RoleAuthorize(Role.Viewer)]
        public async Task<IActionResult> GetAsync(int sampleTypeId)
        {
            // The route value is the only input, and the manager's SampleType is mapped to
            // SampleTypeResponse as returned.
            SampleType sampleType = await _sampleTypeManager.GetAsync(sampleTypeId).ConfigureAwait(false);
            return Ok(_mapper.Map<SampleTypeResponse>(sampleType));
        }

        [HttpPut("{sampleTypeId:int}")]
        [RoleAuthorize(Role.Editor)]
        public async Task<IActionResult> UpdateAsync([FromBody] SampleTypeSaveRequest request)
        {
            BOL.Domain.Users.UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            SampleType sampleType = _mapper.Map<SampleType>(request);
            // IsNoSampleType travels outside the mapped SampleType as its own argument. As in
            // AddAsync, the id returned by the manager replaces the mapped one before it is sent
            // back.
            sampleType.Id = await _sampleTypeManager.UpdateAsync(sampleType, request.IsNoSampleType, userPrincipalities).ConfigureAwait(false);

            return Ok(sampleType.Id);
        }

        /// <summary>
        /// Because of the Or condition, either of the two feature codes is enough for this action.
        /// </summary>
        [HttpPost("validatename")]
        [RoleAuthorize(Role.Editor)]
        [FeatureAuthorize([FeatureCode.Sampling, FeatureCode.PlanningSetupSampleTypes], Condition = BooleanCondition.Or)]
        public async Task<IActionResult> ValidateExistenceByNameAsync([FromBody] SampleTypeValidateNameRequest request)
        {
            // The request's SampleTypeId is passed with the name. A null result means no duplicate
            // was found and yields Exists = false, with the other response fields left at their
            // defaults.
            DuplicateEntity sampleTypeDuplicateEntity = await _sampleTypeManager.ValidateNameAsync(request.Name, request.SampleTypeId).ConfigureAwait(false);
            // A match counts as deleted when flagged deleted or when its status is Archived.
            ObjectExistsResponse objectExists = sampleTypeDuplicateEntity == null
                                                ? new ObjectExistsResponse() { Exists = false }
                                                : new ObjectExistsResponse() { ExistingObjectId = sampleTypeDuplicateEntity.ID, Exists = true, IsDeleted = (sampleTypeDuplicateEntity.bDeleted || sampleTypeDuplicateEntity.lStatusID == (int)Status.Archived) };
            return Ok(objectExists);
        }

        #endregion
    }
}
