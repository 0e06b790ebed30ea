/*
 * Manages scheduled task folders. Add and update map a ScheduledTasksFolderRequest to a
 * ScheduledTaskFolder and pass it to the folder manager, while delete passes the folder id; each
 * sends along the caller's principalities. Reads either map the active folders to responses with a
 * translated label, or return every folder exactly as the manager returns it. No authorization
 * attribute sits on the class, so each action declares its own. Update and delete also carry
 * ObjectAuthorize keyed on the folderId route value, and update takes the folder id from that same
 * route value.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.ScheduledTasks;
using RENBEBEX.BOL.Interfaces.Managers.ScheduledTasks;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Objects;
using RENBEBEX.PrinoNex.Models.Requests.ScheduledTasks;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.ScheduledTasks;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api.ScheduledTasks
{
    [Route("api/{databaseId:int}/scheduledtaskfolders")]
    [ApiController]
    public class ScheduledTaskFolderApiController : ControllerBase
    {
        private readonly IMapper _mapper;
        private readonly ITranslationService _translationService;
        private readonly IScheduledTaskFolderManager _scheduledTaskFolderManager;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;

        public ScheduledTaskFolderApiController(IMapper mapper, ITranslationService translationService
            , IScheduledTaskFolderManager scheduledTaskFolderManager
            , IUserPrincipalityFactory userPrincipalityFactory)
        {
            this._mapper = mapper;
            this._translationService = translationService;
            this._scheduledTaskFolderManager = scheduledTaskFolderManager;
            this._userPrincipalityFactory = userPrincipalityFactory;
        }

        [HttpPost("")]
        [RoleAuthorize(Role.BasicAccess)]
        [FeatureAuthorize(FeatureCode.EnviroDat)]
        public async Task<IActionResult> AddScheduledTaskFolderAsync(ScheduledTasksFolderRequest request)
        {
            // Principalities are read once from the factory per request and are used only by the
            // manager call below.
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            var folder = _mapper.Map<ScheduledTaskFolder>(request);

            // The manager returns nothing used here, so the response is an empty 200 with no new
            // id.
            await _scheduledTaskFolderManager.AddAsync(folder, userPrincipalities).ConfigureAwait(false);

            return Ok();
        }

        [HttpDelete("{folderId:int}")]
        [RoleAuthorize(Role.BasicAccess)]
        [FeatureAuthorize(FeatureCode.EnviroDat)]
        [ObjectAuthorize(ObjectType.ScheduledTaskFolder, identityKey: "folderId")]
        public async Task<IActionResult> DeleteScheduledTaskFolderAsync(int folderId)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            // Only the route id and principalities reach the manager; no folder object is loaded
            // or mapped first.
            await _scheduledTaskFolderManager.DeleteAsync(folderId, userPrincipalities).ConfigureAwait(false);

            return Ok();
        }

        /// <summary>
        /// Unlike the other actions, this read declares only a role attribute and no feature
        /// attribute.
        /// </summary>
        [HttpGet("detailed")]
        [RoleAuthorize(Role.ScheduledTasks)]
        public async Task<IActionResult> GetActiveScheduledTaskFoldersAsync()
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            var folders = await _scheduledTaskFolderManager.GetActiveAsync(userPrincipalities).ConfigureAwait(false);

            return Ok(_mapper.Map<IEnumerable<ScheduledTasksFolderResponse>>(folders, opt =>
            {
                // The translated "AllScheduledTasks" text is passed into the mapping context under
                // the key "AllFolderName". Whatever reads it during mapping must use the same key,
                // or the label never reaches the response.
                opt.Items["AllFolderName"] = _translationService.GetTranslation("AllScheduledTasks");
            }));
        }

        [HttpGet("")]
        [RoleAuthorize(Role.ScheduledTasks)]
        [FeatureAuthorize(FeatureCode.EnviroDat)]
        public async Task<IActionResult> GetAllScheduledTaskFoldersAsync()
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            var folders = await _scheduledTaskFolderManager.GetAllAsync(userPrincipalities).ConfigureAwait(false);

            // The domain folders are returned without mapping, so the JSON shape here is the
            // domain type's, not ScheduledTasksFolderResponse.
            return Ok(folders);
        }

        [HttpPut("{folderId:int}")]
        [RoleAuthorize(Role.BasicAccess)]
        [FeatureAuthorize(FeatureCode.EnviroDat)]
        [ObjectAuthorize(ObjectType.ScheduledTaskFolder, identityKey: "folderId")]
        public async Task<IActionResult> UpdateScheduledTaskFolderAsync(ScheduledTasksFolderRequest request)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            var folder = _mapper.Map<ScheduledTaskFolder>(request);
            // The route id overwrites any Id the mapping produced; for PUT
            // .../scheduledtaskfolders/42 the folder is updated with Id 42 whatever the body says.
            // The :int route constraint means the value converts cleanly.
            folder.Id = Convert.ToInt32(RouteData.Values["folderId"]);
            await _scheduledTaskFolderManager.UpdateAsync(folder, userPrincipalities).ConfigureAwait(false);

            return Ok();
        }

        [HttpPost("validatename")]
        [RoleAuthorize(Role.BasicAccess)]
        [FeatureAuthorize(FeatureCode.EnviroDat)]
        public async Task<IActionResult> ValidateNameAsync([FromBody] ValidateObjectRequest validateObject)
        {
            // No initial values are set, so on a miss ExistingObjectId keeps the response type's
            // default and only Exists is set explicitly.
            var objectExists = new ObjectExistsResponse();
            // The lookup uses only the name string from the request.
            var scheduledTaskFolder = await _scheduledTaskFolderManager.GetByNameAsync(validateObject.Name).ConfigureAwait(false);
            if (scheduledTaskFolder != null)
            {
                objectExists.Exists = true;
                objectExists.ExistingObjectId = scheduledTaskFolder.Id;
            }
            else
            {
                objectExists.Exists = false;
            }

            return Ok(objectExists);
        }
    }
}
