/*
 * Exposes threshold level types over HTTP: reading them in several shapes, creating, updating and
 * deleting them, checking whether a name is unique, and listing the objects associated with a
 * level type. Each action delegates to the threshold level type manager, then either returns its
 * result as given or maps it with AutoMapper into a response type. Create, update and delete pass
 * the current user's principalities to the manager. The associations action uses the
 * principalities only afterward, handing the mapped list to the object access manager together
 * with the route's databaseId. Beyond the class-level Endpoint role, most actions admit any one of
 * several features through FeatureAuthorize with an Or condition.
 */
namespace RENBEBEX.PrinoNex.Controllers.api.Thresholds
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using AutoMapper;

    using RENBEBEX.BOL.Domain.Thresholds;
    using RENBEBEX.BOL.Domain.Users;
    using RENBEBEX.BOL.Interfaces.Managers.Security;
    using RENBEBEX.BOL.Interfaces.Managers.Thresholds;
    using RENBEBEX.PrinoNex.Attributes;
    using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
    using RENBEBEX.PrinoNex.Models.Requests.Objects;
    using RENBEBEX.PrinoNex.Models.Requests.Thresholds;
    using RENBEBEX.PrinoNex.Models.Responses.Objects;
    using RENBEBEX.PrinoNex.Models.Responses.Thresholds;

    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Mvc;
    using ThresholdLevelTypeRequest = RENBEBEX.PrinoNex.Models.Api.Request.Threshold.ThresholdLevelTypeRequest;
    using IObjectAccessManager = RENBEBEX.PrinoNex.Interfaces.Managers.Security.IObjectAccessManager;

    [Route("api/{databaseId:int}/thresholdleveltypes")]
    [ApiController]
    [RoleAuthorize(BOL.Domain.Enums.Security.Role.Endpoint)]
    public class ThresholdLevelTypeApiController : ControllerBase
    {
        private readonly IThresholdLevelTypeManager _thresholdLevelTypeManager;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        /// <summary>
        /// Both the BOL and the PrinoNex security namespaces are imported, so the using alias pins
        /// this name to the PrinoNex interface.
        /// </summary>
        private readonly IObjectAccessManager _objectAccessManager;
        private readonly IMapper _mapper;

        /// <summary>
        /// Initializes a new instance of the <see cref="ThresholdLevelTypeApiController" /> class.
        /// </summary>
        /// <param name="thresholdLevelTypeManager">The threshold level type manager.</param>
        /// <param name="userPrincipalityFactory">The user principal factory.</param>
        /// <param name="objectAccessManager">The object access manager.</param>
        public ThresholdLevelTypeApiController(
            IThresholdLevelTypeManager thresholdLevelTypeManager,
            IUserPrincipalityFactory userPrincipalityFactory,
            IObjectAccessManager objectAccessManager,
            IMapper mapper)
        {
            this._thresholdLevelTypeManager = thresholdLevelTypeManager;
            this._userPrincipalityFactory = userPrincipalityFactory;
            this._objectAccessManager = objectAccessManager;
            this._mapper = mapper;
        }

        /// <summary>
        /// Unlike the detailed and single-item reads, this action also admits callers who hold only
        /// the Calculations feature, and it returns the manager's result without mapping.
        /// </summary>
        [HttpGet]
        [FeatureAuthorize(BOL.Domain.Enums.Security.FeatureCode.FormulaWizard, BOL.Domain.Enums.Security.FeatureCode.Thresholds, BOL.Domain.Enums.Security.FeatureCode.Calculations, Condition = BOL.Domain.Enums.Security.BooleanCondition.Or)]
        public async Task<IActionResult> GetAllAsync()
        {
            var levelTypes = await this._thresholdLevelTypeManager.GetAllAsync().ConfigureAwait(false);

            return this.Ok(levelTypes);
        }

        /// <summary>
        /// Retrieves a list of all level types detailed.
        /// </summary>
        /// <returns>IEnumerable{ThresholdLevelType}.</returns>
        [HttpGet("detailed")]
        [FeatureAuthorize(BOL.Domain.Enums.Security.FeatureCode.FormulaWizard, BOL.Domain.Enums.Security.FeatureCode.Thresholds, Condition = BOL.Domain.Enums.Security.BooleanCondition.Or)]
        public async Task<IActionResult> GetAllDetailedAsync()
        {
            // Admits FormulaWizard or Thresholds but not Calculations, and returns the manager's
            // detailed list without mapping.
            var levelTypes = await this._thresholdLevelTypeManager.GetAllDetailedAsync().ConfigureAwait(false);

            return this.Ok(levelTypes);
        }

        /// <summary>
        /// Retrieves a level type by its identifier.
        /// </summary>
        /// <param name="thresholdLevelTypeId">The level type identifier.</param>
        /// <returns>ThresholdLevelType.</returns>
        [HttpGet("{thresholdLevelTypeId:int}")]
        [FeatureAuthorize(BOL.Domain.Enums.Security.FeatureCode.FormulaWizard, BOL.Domain.Enums.Security.FeatureCode.Thresholds, Condition = BOL.Domain.Enums.Security.BooleanCondition.Or)]
        public async Task<IActionResult> GetAsync(int thresholdLevelTypeId)
        {
            var levelType = await this._thresholdLevelTypeManager.GetAsync(thresholdLevelTypeId).ConfigureAwait(false);

            // Whatever the manager returns, null included, goes through the mapper and out with
            // 200 OK; there is no separate not-found branch.
            return this.Ok(this._mapper.Map<ThresholdLevelTypeResponse>(levelType));
        }

        /// <summary>
        /// Gets all threshold level type variables.
        /// </summary>
        [HttpGet("calculations")]
        [FeatureAuthorize(BOL.Domain.Enums.Security.FeatureCode.Calculations)]
        public async Task<IActionResult> GetForCalculationsAsync()
        {
            // This is the only action here gated by a single feature, Calculations; the variables
            // are mapped to ThresholdLevelTypeVariableResponse items.
            var variables = await this._thresholdLevelTypeManager.GetForCalculationsAsync().ConfigureAwait(false);

            return this.Ok(this._mapper.Map<IEnumerable<ThresholdLevelTypeVariableResponse>>(variables));
        }

        /// <summary>
        /// Creates the level type asynchronous.
        /// </summary>
        /// <param name="request">The level type.</param>
        /// <returns>IActionResult.</returns>
        [HttpPost]
        [RoleAuthorize(BOL.Domain.Enums.Security.Role.Write)]
        [FeatureAuthorize(BOL.Domain.Enums.Security.FeatureCode.FormulaWizard, BOL.Domain.Enums.Security.FeatureCode.Thresholds, Condition = BOL.Domain.Enums.Security.BooleanCondition.Or)]
        public async Task<IActionResult> AddAsync(ThresholdLevelTypeRequest request)
        {
            // Fetch the user principalities.
            var userPrincipalities = this._userPrincipalityFactory.GetPrincipalities();
            // The request type is the alias from Models.Api.Request.Threshold, which the using
            // alias selects over any type of that name in the imported namespaces; the mapper
            // turns it into the domain ThresholdLevelType.
            var thresholdLevelType = _mapper.Map<ThresholdLevelType>(request);
            // The response body is the id the manager returns for the new level type.
            int id = await this._thresholdLevelTypeManager.AddAsync(thresholdLevelType, userPrincipalities).ConfigureAwait(false);
            return Ok(id);
        }

        /// <summary>
        /// Updates the level type asynchronous.
        /// </summary>
        /// <param name="request">The level type.</param>
        /// <returns>IActionResult.</returns>
        [HttpPut("{thresholdLevelTypeId:int}")]
        [RoleAuthorize(BOL.Domain.Enums.Security.Role.Write)]
        [FeatureAuthorize(BOL.Domain.Enums.Security.FeatureCode.FormulaWizard, BOL.Domain.Enums.Security.FeatureCode.Thresholds, Condition = BOL.Domain.Enums.Security.BooleanCondition.Or)]
        public async Task<IActionResult> UpdateAsync(ThresholdLevelTypeRequest request)
        {
            // Fetch the user principalities.
            var userPrincipalities = this._userPrincipalityFactory.GetPrincipalities();
            var thresholdLevelType = _mapper.Map<ThresholdLevelType>(request);
            // RenameExistingLevels is passed as a separate argument alongside the mapped object.
            await this._thresholdLevelTypeManager.UpdateAsync(thresholdLevelType, request.RenameExistingLevels, userPrincipalities).ConfigureAwait(false);
            // The route's thresholdLevelTypeId is not a parameter; the Id returned is the one held
            // by the object mapped from the request, read after the update call.
            return Ok(thresholdLevelType.Id);
        }

        /// <summary>
        /// Deletes the level type asynchronous.
        /// </summary>
        /// <param name="thresholdLevelTypeId">The level type identifier.</param>
        /// <returns>IActionResult.</returns>
        [HttpDelete("{thresholdLevelTypeId:int}")]
        [RoleAuthorize(BOL.Domain.Enums.Security.Role.Write)]
        [FeatureAuthorize(BOL.Domain.Enums.Security.FeatureCode.FormulaWizard, BOL.Domain.Enums.Security.FeatureCode.Thresholds, Condition = BOL.Domain.Enums.Security.BooleanCondition.Or)]
        public async Task<IActionResult> DeleteAsync(int thresholdLevelTypeId)
        {
            var userPrincipalities = this._userPrincipalityFactory.GetPrincipalities();
            // The strings the manager returns are sent back unchanged as the response body.
            IEnumerable<string> associatedObjects = await this._thresholdLevelTypeManager.DeleteAsync(thresholdLevelTypeId, userPrincipalities).ConfigureAwait(false);
            return Ok(associatedObjects);
        }

        [HttpPost("validatename")]
        [RoleAuthorize(BOL.Domain.Enums.Security.Role.Write)]
        [FeatureAuthorize(BOL.Domain.Enums.Security.FeatureCode.FormulaWizard, BOL.Domain.Enums.Security.FeatureCode.Thresholds, Condition = BOL.Domain.Enums.Security.BooleanCondition.Or)]
        public async Task<IActionResult> ValidateNameAsync([FromBody] ThresholdLevelTypeValidateNameRequest request)
        {
            ObjectExistsResponse objectExists;
            // Both the name and the level type id go to the manager. Only a DuplicateEntity result
            // counts as a clash; any other result, null included, reports Exists as false.
            if (await _thresholdLevelTypeManager.ValidateNameAsync(request.Name, request.ThresholdLevelTypeId).ConfigureAwait(false) is BOL.ClientData.DuplicateEntity duplicateEntity)
            {
                // IsDeleted is set to false explicitly here, while the negative branch leaves
                // ExistingObjectId and IsDeleted at their defaults.
                objectExists = new ObjectExistsResponse()
                {
                    ExistingObjectId = duplicateEntity.ID,
                    Exists = true,
                    IsDeleted = false
                };
            }
            else
            {
                objectExists = new ObjectExistsResponse()
                {
                    Exists = false
                };
            }

            return Ok(objectExists);
        }

        /// <summary>
        /// Retrieves all associations of root objects related to a level type.
        /// </summary>
        /// <param name="thresholdLevelTypeId">Identifier of the level type.</param>
        [HttpGet("{thresholdLevelTypeId:int}/associations")]
        [FeatureAuthorize(BOL.Domain.Enums.Security.FeatureCode.FormulaWizard, BOL.Domain.Enums.Security.FeatureCode.Thresholds, Condition = BOL.Domain.Enums.Security.BooleanCondition.Or)]
        public async Task<IActionResult> GetAssociationsAsync(int thresholdLevelTypeId, int databaseId)
        {
            // Fetch the user principalities.
            var userPrincipalities = this._userPrincipalityFactory.GetPrincipalities();

            // The manager is called without principalities; they are used only afterward, on the
            // mapped list.
            var associatedObjects = await this._thresholdLevelTypeManager.GetAssociationsAsync(thresholdLevelTypeId).ConfigureAwait(false);
            var response = this._mapper.Map<IEnumerable<AssociatedObjectResponse>>(associatedObjects);

            // The access manager's result replaces the mapped list, so the client receives exactly
            // what that manager returns for these principalities and the route's databaseId.
            response = await this._objectAccessManager.CheckObjectAccessAsync(response, userPrincipalities, databaseId).ConfigureAwait(false);

            return this.Ok(response);
        }
    }
}
