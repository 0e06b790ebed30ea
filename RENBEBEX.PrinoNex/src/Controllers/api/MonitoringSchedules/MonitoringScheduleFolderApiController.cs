/*
 * Exposes HTTP endpoints for monitoring schedule folders under a database-scoped route. It can
 * create, edit, delete and name-check folders, list active, all, historic, pending and ad hoc
 * folders, and list the schedules inside a historic or ad hoc folder. Every action except name
 * validation first asks the principality factory for the caller's principalities and passes them
 * to a folder or schedule manager, which does the actual work. The controller only maps between
 * request, domain and response types with AutoMapper and wraps results in 200 OK. Access rules are
 * declared per action through the role, feature and object authorization attributes.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.MonitoringSchedules;
using RENBEBEX.BOL.Interfaces.Managers.MonitoringSchedules;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Folders;
using RENBEBEX.PrinoNex.Models.Requests.Objects;
using RENBEBEX.PrinoNex.Models.Responses.MonitoringSchedules;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api.MonitoringSchedules
{
    /// <summary>
    /// The int constraint on databaseId means a non-numeric segment never reaches this controller.
    /// ApiController makes complex parameters such as FolderRequest bind from the body, and it
    /// answers 400 automatically when model validation fails.
    /// </summary>
    [Route("api/{databaseId:int}/monitoringschedulefolders")]
    [ApiController]
    public class MonitoringScheduleFolderApiController : ControllerBase
    {
        /// <summary>
        /// The folder manager serves every folder operation, while the schedule manager below is
        /// used only to list the schedules inside a given folder.
        /// </summary>
        private readonly IMonitoringScheduleFolderManager _monitoringScheduleFolderManager;
        private readonly IMapper _mapper;
        private readonly ITranslationService _translationService;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly IMonitoringScheduleManager _monitoringScheduleManager;
        /// <summary>
        /// Used only by the historic schedule listing, which resolves the caller's database user
        /// for the route's databaseId.
        /// </summary>
        private readonly IDatabaseUserManager _databaseUserManager;

        public MonitoringScheduleFolderApiController(
            IMonitoringScheduleFolderManager monitoringScheduleFolderManager,
            IMapper mapper,
            ITranslationService translationService,
            IUserPrincipalityFactory userPrincipalityFactory,
            IMonitoringScheduleManager monitoringScheduleManager,
            IDatabaseUserManager databaseUserManager)
        {
            _monitoringScheduleFolderManager = monitoringScheduleFolderManager;
            _mapper = mapper;
            _translationService = translationService;
            _userPrincipalityFactory = userPrincipalityFactory;
            _monitoringScheduleManager = monitoringScheduleManager;
            _databaseUserManager = databaseUserManager;
        }


        /// <summary>
        /// Maps the body to a domain folder and lets the manager store it under the caller's
        /// principalities; the response has no body, so the new folder's id is not returned.
        /// </summary>
        [HttpPost("")]
        [RoleAuthorize(Role.DatabaseAdministrator)]
        [FeatureAuthorize(FeatureCode.MonitoringScheduleFolders)]
        public async Task<IActionResult> AddFolderAsync(FolderRequest request)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            var folder = _mapper.Map<MonitoringScheduleFolder>(request);
            await _monitoringScheduleFolderManager.AddAsync(folder, principalities).ConfigureAwait(false);

            return Ok();
        }

        /// <summary>
        /// nameof ties the object check to this parameter's name, so the attribute reads the
        /// route's folderId and follows any rename of the parameter.
        /// </summary>
        [HttpDelete("{folderId:int}")]
        [RoleAuthorize(Role.DatabaseAdministrator)]
        [FeatureAuthorize(FeatureCode.MonitoringScheduleFolders)]
        [ObjectAuthorize(ObjectType.MonitoringScheduleFolder, nameof(folderId))]
        public async Task<IActionResult> DeleteFolderAsync(int folderId)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            await _monitoringScheduleFolderManager.DeleteAsync(folderId, principalities).ConfigureAwait(false);

            return Ok();
        }

        /// <summary>
        /// The folder to change is identified by the mapped request; the route's folderId is named
        /// only for the object authorization attribute and is not bound to a parameter here.
        /// </summary>
        [HttpPut("{folderId:int}")]
        [RoleAuthorize(Role.DatabaseAdministrator)]
        [ObjectAuthorize(ObjectType.MonitoringScheduleFolder, "folderId")]
        public async Task<IActionResult> EditFolderAsync(FolderRequest request)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            var folder = _mapper.Map<MonitoringScheduleFolder>(request);
            await _monitoringScheduleFolderManager.EditAsync(folder, principalities).ConfigureAwait(false);

            return Ok();
        }

        /// <summary>
        /// Unlike the plain listing, this returns active folders converted to response models
        /// rather than raw domain folders.
        /// </summary>
        [HttpGet("detailed")]
        [RoleAuthorize(Role.AreaUser)]
        [ObjectCache(ObjectType = ObjectType.MonitoringScheduleFolder)]
        public async Task<IActionResult> GetActiveFoldersAsync()
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            var folders = await _monitoringScheduleFolderManager.GetActiveAsync(principalities).ConfigureAwait(false);
            // The translated label is put into the mapping context's Items under AllFolderName, so
            // the mapping configuration can read it while converting these folders; it lives only
            // for this one Map call.
            return Ok(_mapper.Map<IEnumerable<MonitoringScheduleFolderResponse>>(folders, opt => opt.Items["AllFolderName"] = _translationService.GetTranslation("AllMonitoringSchedules")));
        }

        /// <summary>
        /// Needs both the area user role and the folders feature, and the result is subject to the
        /// object cache attribute for folder objects.
        /// </summary>
        [HttpGet("")]
        [RoleAuthorize(Role.AreaUser)]
        [FeatureAuthorize(FeatureCode.MonitoringScheduleFolders)]
        [ObjectCache(ObjectType = ObjectType.MonitoringScheduleFolder)]
        public async Task<IActionResult> GetFoldersAsync()
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            var folders = await _monitoringScheduleFolderManager.GetAllAsync(principalities).ConfigureAwait(false);

            // Domain folders are returned unmapped, so the JSON shape follows the domain type
            // directly.
            return Ok(folders);
        }

        /// <summary>
        /// This and the other history listings are gated at action level only by the History
        /// feature; the class itself carries no role attribute.
        /// </summary>
        [HttpGet("historic")]
        [FeatureAuthorize(FeatureCode.History)]
        public async Task<IActionResult> GetHistoricFoldersAsync()
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            var folders = await _monitoringScheduleFolderManager.GetHistoricAsync(principalities).ConfigureAwait(false);

            return Ok(folders);
        }

        /// <summary>
        /// databaseId comes from the route and is used to resolve the caller's database user before
        /// the folder's historic schedules are fetched.
        /// </summary>
        [HttpGet("{folderId:int}/historic")]
        [FeatureAuthorize(FeatureCode.History)]
        public async Task<IActionResult> GetHistoricMonitoringSchedulesAsync(int databaseId, int folderId)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            var currentUser = await _databaseUserManager.GetOrCreateUserAsync(principalities.GetUser().Username, databaseId).ConfigureAwait(false);
            principalities = _userPrincipalityFactory.GetPrincipalities();
            var monitoringSchedules = await _monitoringScheduleManager.GetHistoricAsync(principalities, folderId).ConfigureAwait(false);

            return Ok(monitoringSchedules);
        }

        /// <summary>
        /// The route segment "current" serves the manager's pending folders.
        /// </summary>
        [HttpGet("current")]
        [FeatureAuthorize(FeatureCode.History)]
        public async Task<IActionResult> GetPendingFoldersAsync()
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            var folders = await _monitoringScheduleFolderManager.GetPendingAsync(principalities).ConfigureAwait(false);

            return Ok(folders);
        }

        [HttpGet("adhoc")]
        [FeatureAuthorize(FeatureCode.History)]
        public async Task<IActionResult> GetAdHocFoldersAsync()
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            var folders = await _monitoringScheduleFolderManager.GetAdHocAsync(principalities).ConfigureAwait(false);

            return Ok(folders);
        }

        /// <summary>
        /// Same shape as the historic schedule listing but asks for ad hoc schedules and has no
        /// database user step.
        /// </summary>
        [HttpGet("{folderId:int}/adhoc")]
        [FeatureAuthorize(FeatureCode.History)]
        public async Task<IActionResult> GetAdHocMonitoringSchedulesAsync(int databaseId, int folderId)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            principalities = _userPrincipalityFactory.GetPrincipalities();
            var monitoringSchedules = await _monitoringScheduleManager.GetAdHocAsync(principalities, folderId).ConfigureAwait(false);

            return Ok(monitoringSchedules);
        }

        /// <summary>
        /// Always answers 200; whether the name is taken is carried in the body, not in the status
        /// code.
        /// </summary>
        [HttpPost("validatename")]
        [RoleAuthorize(Role.DatabaseAdministrator)]
        [FeatureAuthorize(FeatureCode.MonitoringScheduleFolders)]
        public async Task<IActionResult> ValidateNameAsync([FromBody] ValidateObjectRequest validateObject)
        {
            var objectExists = new ObjectExistsResponse();

            // The lookup is by name alone, with no principalities passed in.
            var existingFolder = await _monitoringScheduleFolderManager.GetByNameAsync(validateObject.Name).ConfigureAwait(false);
            if (existingFolder != null)
            {
                objectExists.Exists = true;
                // For a match, both the flag and the folder id are set, e.g. an existing folder
                // with Id 7 yields Exists true and ExistingObjectId 7.
                objectExists.ExistingObjectId = existingFolder.Id;
            }
            else
            {
                // With no match only Exists is set, and ExistingObjectId keeps whatever default
                // the response type gives it.
                objectExists.Exists = false;
            }
            return Ok(objectExists);
        }
    }
}
