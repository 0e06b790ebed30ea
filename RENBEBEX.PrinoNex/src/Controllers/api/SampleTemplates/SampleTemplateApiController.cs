/*
 * Manages sample templates under api/{databaseId}/sampletemplates through an injected sample
 * template manager: create, update, archive, restore, delete, fetch one, list archived or deleted
 * ones, list associated objects and check whether a name is in use. Save requests are mapped
 * through AutoMapper into a domain SampleTemplate before they reach the manager, and
 * state-changing calls carry the caller's principalities from the principality factory.
 * Associations are mapped to response models and then passed through the object access manager,
 * whose output becomes the response. Archived and deleted lists come back as id/name pairs and are
 * tagged with the SampleTemplate object cache attribute.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.SampleTemplates;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using IObjectAccessManager = RENBEBEX.PrinoNex.Interfaces.Managers.Security.IObjectAccessManager;
using RENBEBEX.PrinoNex.Models.Requests.Objects;
using RENBEBEX.PrinoNex.Models.Requests.SampleTemplates;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.SampleTemplates;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using SampleTemplateSaveRequest = RENBEBEX.PrinoNex.Models.Api.Request.SampleTemplates.SampleTemplateSaveRequest;

namespace RENBEBEX.PrinoNex.Controllers.api.SampleTemplates
{
    [RoleAuthorize(Role.Administrator)]
    [FeatureAuthorize(FeatureCode.FrontierIntegration)]
    [Route("api/{databaseId:int}/sampletemplates")]
    [ApiController]
    public class SampleTemplateApiController : ControllerBase
    {
        #region Fields

        private readonly ISampleTemplateManager _sampleTemplateManager;
        private readonly IMapper _mapper;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        /// <summary>
        /// The using alias at the top pins this name to the PrinoNex security interface rather than
        /// any same-named type in the other imported namespaces.
        /// </summary>
        private readonly IObjectAccessManager _objectAccessManager;

        #endregion Fields

        #region Constructor

        public SampleTemplateApiController(ISampleTemplateManager sampleTemplateManager, IMapper mapper, IUserPrincipalityFactory userPrincipalityFactory, IObjectAccessManager objectAccessManager)
        {
            _sampleTemplateManager = sampleTemplateManager;
            _mapper = mapper;
            _userPrincipalityFactory = userPrincipalityFactory;
            _objectAccessManager = objectAccessManager;
        }

        #endregion Constructor

        #region HttpMethods

        [HttpPost("")]
        [RoleAuthorize(Role.ProfileManager)]
        public async Task<IActionResult> AddAsync(SampleTemplateSaveRequest request)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            // The domain object is built from the request before the add, and the id in the
            // response is read from that same instance afterwards, so it shows whatever id the
            // manager leaves on it.
            var sampleTemplate = _mapper.Map<BOL.Domain.SampleTemplates.SampleTemplate>(request);
            await _sampleTemplateManager.AddAsync(sampleTemplate, principalities).ConfigureAwait(false);
            return Ok(sampleTemplate.Id);
        }

        [HttpPut("{sampleTemplateId:int}/archive")]
        [RoleAuthorize(Role.ProfileManager)]
        public async Task<IActionResult> ArchiveAsync(int sampleTemplateId)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            // Archive, restore and delete all take only the route id plus principalities and
            // return 200 with no body; the status handling happens in the manager.
            await _sampleTemplateManager.ArchiveAsync(sampleTemplateId, principalities).ConfigureAwait(false);
            return Ok();
        }

        [HttpDelete("{sampleTemplateId:int}")]
        [RoleAuthorize(Role.ProfileManager)]
        public async Task<IActionResult> DeleteAsync(int sampleTemplateId)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            await _sampleTemplateManager.DeleteAsync(sampleTemplateId, principalities).ConfigureAwait(false);
            return Ok();
        }

        [HttpGet("{sampleTemplateId:int}/associations")]
        public async Task<IActionResult> GetAssociationsAsync(int sampleTemplateId, int databaseId)
        {
            var userprincipalities = _userPrincipalityFactory.GetPrincipalities();
            // Associations are loaded without principalities, and the caller's access is applied
            // afterwards to the mapped responses.
            var associatedObjects = await _sampleTemplateManager.GetAssociationsAsync(sampleTemplateId).ConfigureAwait(false);
            var mapped = _mapper.Map<System.Collections.Generic.IEnumerable<AssociatedObjectResponse>>(associatedObjects);
            // The access manager's result replaces the mapped list, so the response is whatever it
            // returns for these principalities and this database.
            mapped = await _objectAccessManager.CheckObjectAccessAsync(mapped, userprincipalities, databaseId).ConfigureAwait(false);
            return Ok(mapped);
        }

        [HttpGet("archived")]
        [ObjectCache(ObjectType = ObjectType.SampleTemplate)]
        public async Task<IActionResult> GetArchivedAsync()
        {
            var sampleTemplates = await _sampleTemplateManager.GetArchivedAsync().ConfigureAwait(false);
            // Archived templates are returned as plain id/name pairs rather than full responses,
            // which is enough for pick lists.
            return Ok(_mapper.Map<System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<int, string>>>(sampleTemplates));
        }

        [HttpGet("deleted")]
        [ObjectCache(ObjectType = ObjectType.SampleTemplate)]
        public async Task<IActionResult> GetDeletedAsync()
        {
            var sampleTemplates = await _sampleTemplateManager.GetDeletedAsync().ConfigureAwait(false);
            // Deleted templates use the same id/name pair shape and cache tag as the archived
            // list.
            return Ok(_mapper.Map<System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<int, string>>>(sampleTemplates));
        }

        [HttpGet("{sampleTemplateId:int}")]
        public async Task<IActionResult> GetSampleTemplateAsync(int sampleTemplateId)
        {
            // A single fetch takes no principalities; the template is mapped to
            // SampleTemplateResponse and returned with 200.
            var sampleTemplate = await _sampleTemplateManager.GetAsync(sampleTemplateId).ConfigureAwait(false);
            return Ok(_mapper.Map<SampleTemplateResponse>(sampleTemplate));
        }

        [HttpPut("{sampleTemplateId:int}/restore")]
        [RoleAuthorize(Role.ProfileManager)]
        public async Task<IActionResult> RestoreAsync(int sampleTemplateId)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            await _sampleTemplateManager.RestoreAsync(sampleTemplateId, principalities).ConfigureAwait(false);
            return Ok();
        }

        [HttpPut("{sampleTemplateId:int}")]
        [RoleAuthorize(Role.ProfileManager)]
        public async Task<IActionResult> UpdateAsync(SampleTemplateSaveRequest request)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            // As in add, the request is mapped to a new domain object and the whole object goes to
            // the manager; no stored copy is loaded first, so every field comes from the request.
            var sampleTemplate = _mapper.Map<BOL.Domain.SampleTemplates.SampleTemplate>(request);
            await _sampleTemplateManager.UpdateAsync(sampleTemplate, principalities).ConfigureAwait(false);
            return Ok();
        }

        #endregion HttpMethods

        #region ValidationHTTP Methods

        [HttpPost("validatename")]
        [RoleAuthorize(Role.ProfileManager)]
        public async Task<IActionResult> ValidateExistenceByNameAsync([FromBody] RENBEBEX.PrinoNex.Models.Requests.Objects.ValidateObjectRequest validateObject)
        {
            // The response starts from its defaults, and Exists is set explicitly in both branches
            // below.
            var objectExists = new ObjectExistsResponse();
            var sampleTemplate = await _sampleTemplateManager.GetByNameAsync(validateObject.Name).ConfigureAwait(false);
            // A template found with Status Archived yields Exists true, its id and IsDeleted true,
            // so archived and deleted templates both report as deleted. Any other status leaves
            // IsDeleted at its default.
            if (sampleTemplate != null)
            {
                //Flag object existing
                objectExists.Exists = true;
                objectExists.ExistingObjectId = sampleTemplate.Id;

                //Flag object status in case status is one of [Deleted, Archived]
                if (sampleTemplate.Status == BOL.Domain.Enums.Infrastructure.StatusState.Archived
                    || sampleTemplate.Status == BOL.Domain.Enums.Infrastructure.StatusState.Deleted)
                {
                    objectExists.IsDeleted = true;
                }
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
