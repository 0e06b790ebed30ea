using System.Collections.Generic;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Variables;
using RENBEBEX.BOL.Interfaces.Repositories.Data.SamplePoints;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Variables;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Selections;
using Microsoft.AspNetCore.Mvc;
using ObjectType = RENBEBEX.BOL.Domain.Enums.Objects.ObjectType;

namespace RENBEBEX.PrinoNex.Controllers.api.Selections
{
    /// <summary>
    /// Provides endpoints for retrieving variable entities related to a specific selection.
    /// </summary>
    [Route("api/{databaseId:int}/Selection/{selectionId:int}/Variable")]
    [ObjectAuthorize(ObjectType.Selection, "selectionId")]
    [ApiController]
    public class SelectionVariableApiController : ControllerBase
    {
        private readonly IVariableRepository _variableRepository;
        private readonly ISamplePointRepository _samplePointRepository;
        private readonly IVariableManager _variableManager;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly IMapper _mapper;

        /// <summary>
        /// Initializes a new instance of the <see cref="SelectionVariableApiController"/> class.
        /// </summary>
        /// <param name="variableRepository">The repository used to retrieve variables for a selection.</param>
        /// <param name="samplePointRepository">The repository used to retrieve sample points.</param>
        /// <param name="variableManager">The manager used to manage variable business logic.</param>
        /// <param name="userPrincipalityFactory">The factory used to get the current user's principalities.</param>
        /// <param name="mapper">The mapper used to convert domain entities into response models.</param>
        public SelectionVariableApiController(IVariableRepository variableRepository, ISamplePointRepository samplePointRepository, IVariableManager variableManager, IUserPrincipalityFactory userPrincipalityFactory, IMapper mapper)
        {
            _variableRepository = variableRepository;
            _samplePointRepository = samplePointRepository;
            _variableManager = variableManager;
            _userPrincipalityFactory = userPrincipalityFactory;
            _mapper = mapper;
        }

        /// <summary>
        /// Retrieves a list of variables available for data entry, applying the user's principalities and the configured filtering.
        /// </summary>
        /// <param name="selectionId">The selection identifier (used by the route attribute <see cref="Attributes.ObjectAuthorize"/> to authorize the request).</param>
        /// <param name="request">The request payload containing the sample point identifier and sample date. It also may includes a flag <strong>ShowAllVariables</strong>.</param>
        /// <returns>
        /// An <see cref="IActionResult"/> containing a collection of <see cref="VariableForDataEntry"/> objects when the operation succeeds.
        /// </returns>
        [HttpPost("dataentry")]
        [FeatureAuthorize(FeatureCode.DataEntry)]
        public async Task<IActionResult> GetForDataEntryAsync(int selectionId, [FromBody] VariableDataEntryRequest request)
        {
            // Principalities are read for the current user on every request so the manager can
            // limit the variables this user may enter.
            BOL.Domain.Users.UserPrincipalities userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            // Only this action also requires the DataEntry feature. ShowAllVariables is passed
            // through unchanged, and its widening of the list is decided in the manager.
            IEnumerable<BOL.Domain.Variables.VariableForDataEntry> variables = await _variableManager.GetForDataEntryAsync(userPrincipalities, selectionId, request.SamplePointId,  request.SampleDate, request.ShowAllVariables).ConfigureAwait(false);
            
            return Ok(_mapper.Map<IEnumerable<Models.Responses.Selections.VariableDataEntryResponse>>(variables));
        }

        /// <summary>
        /// Retrieves all variables associated with a specific selection.
        /// </summary>
        /// <param name="selectionId">The identifier of the selection whose variables should be retrieved.</param>
        /// <returns>
        /// An <see cref="IActionResult"/> containing a collection of <see cref="EntityNamePair"/> objects representing variables in the selection.
        /// </returns>
        [HttpGet("")]
        public async Task<IActionResult> AllVariablesInSelectionAsync(int selectionId)
        {
            // Listing the selection's variables needs only the class-level object check, not the
            // DataEntry feature.
            IEnumerable<EntityNamePair> variablesInSelection = await _variableRepository.GetInSelectionAsync(selectionId).ConfigureAwait(false);
            return Ok(_mapper.Map<IEnumerable<Models.Responses.Objects.EntityNamePairResponse>>(variablesInSelection));
        }
    }
}
