using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.Calculations;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Calculations;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Calculations;
using RENBEBEX.PrinoNex.Models.Requests.Objects;
using RENBEBEX.PrinoNex.Models.Responses.Calculations;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Calculations
{
    /// <summary>
    /// Translation grid API controller.
    /// </summary>
    [Route("api/{databaseId:int}/translationgrids")]
    [ApiController]
    [FeatureAuthorize(FeatureCode.Delete, FeatureCode.Administration_Factors, Condition = BooleanCondition.AND)]
    [RoleAuthorize(Role.Administrator)]
    public class TranslationGridApiController : ControllerBase
    {
        /// <summary>
        /// Every action in this controller inherits the class attributes, so each one needs the
        /// Administrator role and both the Delete and factor administration features, reads
        /// included.
        /// </summary>
        private readonly ITranslationGridRepository _translationGridRepository;
        private readonly ITranslationGridManager _translationGridManager;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly IMapper _mapper;

        /// <summary>
        /// Initializes a new instance of the <see cref="TranslationGridApiController"/> class.
        /// </summary>
        /// <param name="translationGridRepository">Translation grid repository.</param>
        /// <param name="translationGridManager">Translation grid manager.</param>
        /// <param name="userPrincipalityFactory">User principality factory.</param>
        /// <param name="mapper">Mapper.</param>
        public TranslationGridApiController(
            ITranslationGridRepository translationGridRepository,
            ITranslationGridManager translationGridManager,
            IUserPrincipalityFactory userPrincipalityFactory,
            IMapper mapper)
        {
            _translationGridRepository = translationGridRepository;
            _translationGridManager = translationGridManager;
            _userPrincipalityFactory = userPrincipalityFactory;
            _mapper = mapper;
        }

        /// <summary>
        /// Gets all translation grids.
        /// </summary>
        /// <returns>All translation grids.</returns>
        [Route("")]
        [HttpGet]
        public async Task<IActionResult> AllAsync()
        {
            // This action uses separate Route and HttpGet attributes, which together give the same
            // GET route on the controller root as HttpGet("").
            var result = await _translationGridRepository.GetAllAsync().ConfigureAwait(false);

            return Ok(result);
        }

        /// <summary>
        /// Gets all deleted translation grids.
        /// </summary>
        /// <returns>All deleted translation grids.</returns>
        [HttpGet("deleted")]
        public async Task<IActionResult> GetDeletedAsync()
        {
            var result = await _translationGridRepository.GetDeletedAsync().ConfigureAwait(false);

            return Ok(result);
        }

        /// <summary>
        /// Gets the specified translation grid.
        /// </summary>
        /// <param name="translationGridId">Translation grid identifier.</param>
        /// <returns>The translation grid.</returns>
        [HttpGet("{translationGridId:int}")]
        public async Task<IActionResult> GetAsync(int translationGridId)
        {
            // Unlike the data actions, this action maps the manager result to a single grid
            // response.
            var result = await _translationGridManager.GetAsync(translationGridId).ConfigureAwait(false);

            return Ok(_mapper.Map<TranslationGridResponse>(result));
        }

        /// <summary>
        /// Gets the translation grid data.
        /// </summary>
        /// <param name="translationGridId">Translation grid identifier.</param>
        /// <param name="objectId">Object identifier.</param>
        /// <returns>The translation grid data.</returns>
        [HttpGet("{translationGridId:int}/{objectId:int}/data")]
        public async Task<IActionResult> GetDataAsync(int translationGridId, int objectId)
        {
            // Grid data is addressed by both the grid and the object, so each object keeps its own
            // rows within one grid.
            var result = await _translationGridManager.GetDataAsync(translationGridId, objectId).ConfigureAwait(false);

            return Ok(_mapper.Map<IEnumerable<TranslationGridDataResponse>>(result));
        }

        /// <summary>
        /// Updates the translation grid data.
        /// </summary>
        /// <param name="translationGridId">Translation grid identifier.</param>
        /// <param name="objectId">Object identifier.</param>
        /// <param name="request">Request.</param>
        /// <returns>An empty result.</returns>
        [HttpPut("{translationGridId:int}/{objectId:int}/data")]
        public async Task<IActionResult> UpdateDataAsync(int translationGridId, int objectId, IEnumerable<TranslationGridDataRequest> request)
        {
            // The whole set of rows for this grid and object is mapped and sent to the manager in
            // one call.
            var data = _mapper.Map<IEnumerable<RENBEBEX.BOL.Domain.Calculations.TranslationGridData>>(request);
            // Unlike the grid update, no user principalities are passed for data updates.
            await _translationGridManager.UpdateDataAsync(translationGridId, objectId, data).ConfigureAwait(false);

            return Ok();
        }

        /// <summary>
        /// Updates a translation grid.
        /// </summary>
        /// <param name="request">Request.</param>
        /// <returns>An empty result.</returns>
        [HttpPut("{translationGridId:int}")]
        [RoleAuthorize(Role.Developer)]
        public async Task<IActionResult> UpdateAsync(TranslationGridRequest request)
        {
            // The route's translationGridId is not bound here; the grid that is updated is taken
            // from the mapped request body.
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            var factor = _mapper.Map<RENBEBEX.BOL.Domain.Calculations.TranslationGrid>(request);
            await _translationGridManager.UpdateAsync(factor, userPrincipalities).ConfigureAwait(false);

            return Ok();
        }

        /// <summary>
        /// Adds a translation grid.
        /// </summary>
        /// <param name="request">Request.</param>
        /// <returns>The new unique identifier.</returns>
        [HttpPost("")]
        [RoleAuthorize(Role.Developer)]
        public async Task<IActionResult> AddAsync(TranslationGridRequest request)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            var factor = _mapper.Map<RENBEBEX.BOL.Domain.Calculations.TranslationGrid>(request);
            var result = await _translationGridManager.AddAsync(factor, userPrincipalities).ConfigureAwait(false);

            return Ok(result);
        }

        /// <summary>
        /// Validates whether a translation grid name already exists.
        /// </summary>
        /// <param name="validateObject">Request.</param>
        /// <returns>Validation response.</returns>
        [HttpPost("validatename")]
        [RoleAuthorize(Role.Developer)]
        public async Task<IActionResult> ValidateExistenceByNameAsync([FromBody] ValidateObjectRequest validateObject)
        {
            // A deleted grid still counts as a duplicate, and its IsDeleted flag lets the client
            // offer a restore instead of a new add.
            var duplicateEntity = await _translationGridRepository.GetDuplicateByNameAsync(validateObject.Name).ConfigureAwait(false);
            if (duplicateEntity == null)
            {
                return Ok(new ObjectExistsResponse()
                {
                    Exists = false
                });
            }

            return Ok(new ObjectExistsResponse()
            {
                ExistingObjectId = duplicateEntity.ID,
                Exists = true,
                IsDeleted = duplicateEntity.bDeleted
            });
        }

        /// <summary>
        /// Deletes a translation grid.
        /// </summary>
        /// <param name="translationGridId">Translation grid identifier.</param>
        /// <returns>An empty result.</returns>
        [HttpDelete("{translationGridId:int}")]
        [RoleAuthorize(Role.Developer)]
        [FeatureAuthorize(FeatureCode.Delete, FeatureCode.Administration_Factors, Condition = BooleanCondition.AND)]
        public async Task<IActionResult> DeleteAsync(int translationGridId)
        {
            // The Delete and factor administration features are already required by the class;
            // this method attribute states the same rule again.
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            await _translationGridManager.DeleteAsync(translationGridId, userPrincipalities).ConfigureAwait(false);
            return Ok();
        }

        /// <summary>
        /// Restores a translation grid.
        /// </summary>
        /// <param name="translationGridId">Translation grid identifier.</param>
        /// <returns>An empty result.</returns>
        [HttpPut("restore/{translationGridId:int}")]
        [RoleAuthorize(Role.Developer)]
        [FeatureAuthorize(FeatureCode.Delete, FeatureCode.Administration_Factors, Condition = BooleanCondition.AND)]
        public async Task<IActionResult> RestoreAsync(int translationGridId)
        {
            // The restore route puts "restore" before the identifier, while the factor controller
            // puts it after, so clients must use a different path shape for each.
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            await _translationGridManager.RestoreAsync(translationGridId, userPrincipalities).ConfigureAwait(false);

            return Ok();
        }
    }
}
