/*
 * Exposes threshold folders over HTTP: listing them, listing the active ones in detail, adding,
 * updating, deleting, and checking whether a name is taken. Every action except the name check
 * first gets the current user's principalities from the factory and hands them to the threshold
 * folder manager along with the call. Add and update map the incoming FolderRequest to a
 * ThresholdFolder with AutoMapper before passing it on. The class-level Endpoint role applies to
 * every action, and the write actions also require the Write role and the Thresholds feature.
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
    using RENBEBEX.BOL.Interfaces.Services.Translations;
    using RENBEBEX.PrinoNex.Attributes;
    using RENBEBEX.PrinoNex.Models.Requests.Folders;
    using RENBEBEX.PrinoNex.Models.Requests.Objects;
    using RENBEBEX.PrinoNex.Models.Responses.Objects;
    using RENBEBEX.PrinoNex.Models.Responses.Thresholds;

    using Microsoft.AspNetCore.Mvc;

    [ApiController]
    [Route("api/{databaseId:int}/thresholdfolders")]
    [RoleAuthorize(BOL.Domain.Enums.Security.Role.Endpoint)]
    public class ThresholdFolderApiController : ControllerBase
    {
        /// <summary>
        /// Supplies the principalities that every action except ValidateNameAsync sends to the
        /// folder manager.
        /// </summary>
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly IMapper _mapper;
        private readonly ITranslationService _translationService;
        private readonly IThresholdFolderManager _thresholdFolderManager;

        public ThresholdFolderApiController(
            IUserPrincipalityFactory userPrincipalityFactory,
            IMapper mapper,
            ITranslationService translationService,
            IThresholdFolderManager thresholdFolderManager)
        {
            this._userPrincipalityFactory = userPrincipalityFactory;
            this._mapper = mapper;
            this._translationService = translationService;
            _thresholdFolderManager = thresholdFolderManager;
        }

        [HttpGet]
        [FeatureAuthorize(BOL.Domain.Enums.Security.FeatureCode.Thresholds)]
        public async Task<IActionResult> GetAllAsync()
        {
            // Fetch the user principalities.
            var userPrincipalities = this._userPrincipalityFactory.GetPrincipalities();

            // The pairs are returned as they are, with no response mapping: each folder arrives as
            // an int key with a string value.
            IEnumerable<KeyValuePair<int, string>> folders = await _thresholdFolderManager.GetAllAsync(userPrincipalities).ConfigureAwait(false);

            return this.Ok(folders);
        }

        /// <summary>
        /// This action has no feature attribute of its own, so only the class-level Endpoint role
        /// gates it.
        /// </summary>
        [HttpGet("detailed")]
        public async Task<IActionResult> GetActiveFoldersAsync()
        {
            // Fetch the user principalities.
            var userPrincipalities = this._userPrincipalityFactory.GetPrincipalities();

            var threshodlFolders = await _thresholdFolderManager.GetActiveAsync(userPrincipalities).ConfigureAwait(false);

            // The translated "AllThresholds" text is stored in the mapping context's Items under
            // "AllFolderName", where the mapping configuration for ThresholdFolderResponse can
            // read it while converting each folder.
            return this.Ok(this._mapper.Map<IEnumerable<ThresholdFolderResponse>>(threshodlFolders, opt => opt.Items["AllFolderName"] = this._translationService.GetTranslation("AllThresholds")));
        }

        [HttpPost]
        [RoleAuthorize(BOL.Domain.Enums.Security.Role.Write)]
        [FeatureAuthorize(BOL.Domain.Enums.Security.FeatureCode.Thresholds)]
        public async Task<IActionResult> AddFolderAsync(FolderRequest request)
        {
            // Fetch the user principalities.
            var userPrincipalities = this._userPrincipalityFactory.GetPrincipalities();

            var folder = _mapper.Map<ThresholdFolder>(request);
            await _thresholdFolderManager.AddAsync(folder, userPrincipalities).ConfigureAwait(false);

            return this.Ok();
        }

        [HttpPut("{folderId:int}")]
        [RoleAuthorize(BOL.Domain.Enums.Security.Role.Write)]
        [FeatureAuthorize(BOL.Domain.Enums.Security.FeatureCode.Thresholds)]
        public async Task<IActionResult> UpdateFolderAsync(FolderRequest request)
        {
            // Fetch the user principalities.
            var userPrincipalities = this._userPrincipalityFactory.GetPrincipalities();

            // The method has no folderId parameter, so the folder's identity comes only from the
            // mapped request; the route segment just selects this action.
            var folder = _mapper.Map<ThresholdFolder>(request);
            await _thresholdFolderManager.UpdateAsync(folder, userPrincipalities).ConfigureAwait(false);

            return this.Ok();
        }

        [HttpDelete("{folderId:int}")]
        [RoleAuthorize(BOL.Domain.Enums.Security.Role.Write)]
        [FeatureAuthorize(BOL.Domain.Enums.Security.FeatureCode.Thresholds)]
        public async Task<IActionResult> DeleteFolderAsync(int folderId)
        {
            // Fetch the user principalities.
            var userPrincipalities = this._userPrincipalityFactory.GetPrincipalities();

            // Only the route id and the principalities are passed; no folder object is built for a
            // delete.
            await _thresholdFolderManager.DeleteAsync(folderId, userPrincipalities).ConfigureAwait(false);

            return this.Ok();
        }

        /// <summary>
        /// Validates if folder with given name exists.
        /// </summary>
        /// <param name="validateObject">Request containing folder name to be validated.</param>
        [HttpPost("validatename")]
        [RoleAuthorize(BOL.Domain.Enums.Security.Role.Write)]
        [FeatureAuthorize(BOL.Domain.Enums.Security.FeatureCode.Thresholds)]
        public async Task<IActionResult> ValidateNameAsync([FromBody] ValidateObjectRequest validateObject)
        {
            ObjectExistsResponse objectExists = new ObjectExistsResponse();
            // The lookup uses the name alone, without principalities. A null result fails the type
            // pattern and takes the else branch, where ExistingObjectId keeps its default value.
            if (await _thresholdFolderManager.GetByNameAsync(validateObject.Name).ConfigureAwait(false) is ThresholdFolder folder)
            {
                objectExists.Exists = true;
                objectExists.ExistingObjectId = folder.Id;
            }
            else
            {
                objectExists.Exists = false;
            }

            return Ok(objectExists);
        }
    }
}
