/*
 * Handles sample template folders under api/{databaseId}/sampletemplatefolders: adding, editing,
 * deleting, listing active folders and checking whether a name is in use, all through an injected
 * folder manager. Authorization attributes sit on each action rather than on the class. Writes and
 * the name check carry ProfileManager and FrontierIntegration, while listing carries Administrator
 * and either FrontierIntegration or ViewSampleTemplateFolders. Folder requests are mapped to the
 * domain SampleTemplateFolder before the manager sees them, and writes pass the caller's
 * principalities. Listing puts a translated label into the mapping context so the folder mapping
 * can use it.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.SampleTemplates;
using RENBEBEX.BOL.Interfaces.Managers.SampleTemplates;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Services.Translations;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Folders;
using RENBEBEX.PrinoNex.Models.Responses.SampleTemplates;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api.SampleTemplates
{
    [Route("api/{databaseId:int}/sampletemplatefolders")]
    [ApiController]
    public class SampleTemplateFolderApiController : ControllerBase
    {
        #region Fields

        private readonly ISampleTemplateFolderManager _sampleTemplateFolderManager;
        private readonly IMapper _mapper;
        /// <summary>
        /// The translation service is used only by the listing, to supply the label placed in the
        /// mapping context.
        /// </summary>
        private readonly ITranslationService _translationService;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;

        #endregion Fields

        #region Constructor

        public SampleTemplateFolderApiController(ISampleTemplateFolderManager sampleTemplateFolderManager,
                                                 IMapper mapper,
                                                 ITranslationService translationService,
                                                 IUserPrincipalityFactory userPrincipalityFactory)
        {
            _sampleTemplateFolderManager = sampleTemplateFolderManager;
            _mapper = mapper;
            _translationService = translationService;
            _userPrincipalityFactory = userPrincipalityFactory;
        }

        #endregion Constructor

        #region HttpMethods

        [HttpPost("")]
        [RoleAuthorize(Role.ProfileManager)]
        [FeatureAuthorize(FeatureCode.FrontierIntegration)]
        public async Task<IActionResult> AddFolderAsync(FolderRequest request)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            // The request is mapped to a new domain folder, which is handed to the manager with
            // the caller's principalities; nothing from the manager is returned.
            var folder = _mapper.Map<SampleTemplateFolder>(request);
            await _sampleTemplateFolderManager.AddAsync(folder, principalities).ConfigureAwait(false);
            return Ok();
        }

        [HttpDelete("{folderId:int}")]
        [RoleAuthorize(Role.ProfileManager)]
        [FeatureAuthorize(FeatureCode.FrontierIntegration)]
        public async Task<IActionResult> DeleteFolderAsync(int folderId)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            // Delete needs only the route folder id and principalities and returns 200 with no
            // body.
            await _sampleTemplateFolderManager.DeleteAsync(folderId, principalities).ConfigureAwait(false);
            return Ok();
        }

        [HttpPut("{folderId:int}")]
        [RoleAuthorize(Role.ProfileManager)]
        [FeatureAuthorize(FeatureCode.FrontierIntegration)]
        public async Task<IActionResult> EditFolderAsync(FolderRequest request)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            // Edit maps the request into a new folder just as add does, so every folder field
            // comes from the request, and the manager's EditAsync applies it.
            var folder = _mapper.Map<SampleTemplateFolder>(request);
            await _sampleTemplateFolderManager.EditAsync(folder, principalities).ConfigureAwait(false);
            return Ok();
        }

        [HttpGet("")]
        [RoleAuthorize(Role.Administrator)]
        [FeatureAuthorize(new[] { FeatureCode.FrontierIntegration, FeatureCode.ViewSampleTemplateFolders }, Condition = BooleanCondition.Or)]
        [ObjectCache(ObjectType = ObjectType.SampleTemplateFolder)]
        public async Task<IActionResult> GetActiveFoldersAsync()
        {
            // Only active folders are fetched; the mapping below turns them into
            // SampleTemplateFolderResponse items.
            var folders = await _sampleTemplateFolderManager.GetActiveAsync().ConfigureAwait(false);
            return Ok(_mapper.Map<System.Collections.Generic.IEnumerable<SampleTemplateFolderResponse>>(folders,
                opt =>
                {
                    // AutoMapper's per-call Items dictionary carries the translation for the key
                    // AllSampleTemplates under AllFolderName, where the mapping profile can read
                    // it from the resolution context; the translation is looked up again on every
                    // call.
                    opt.Items["AllFolderName"] = _translationService.GetTranslation("AllSampleTemplates");
                }));
        }

        #endregion HttpMethods

        #region ValidationHTTP Methods

        [HttpPost("validatename")]
        [RoleAuthorize(Role.ProfileManager)]
        [FeatureAuthorize(FeatureCode.FrontierIntegration)]
        public async Task<IActionResult> ValidateNameAsync([FromBody] RENBEBEX.PrinoNex.Models.Requests.Objects.ValidateObjectRequest validateObject)
        {
            var objectExists = new RENBEBEX.PrinoNex.Models.Responses.Objects.ObjectExistsResponse();
            // Unlike the sample template check, status is not inspected here: any folder found by
            // name reports Exists true with its id, and null reports Exists false.
            var folder = await _sampleTemplateFolderManager.GetByNameAsync(validateObject.Name).ConfigureAwait(false);
            if (folder != null)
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

        #endregion ValidationHTTP Methods
    }
}
