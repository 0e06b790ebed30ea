/*
 * Serves HTTP actions for sample records under a database-scoped route and hands each one to
 * ISampleManager. Create, delete, update and association listing first resolve the caller's
 * principalities and pass them along; the other actions skip that step. Results are mapped with
 * AutoMapper where a response type exists, while generated references and search results go back
 * as the manager returns them. A single-sample read adds a site id through ISiteManager, and
 * association lists pass through IObjectAccessManager before they are returned.
 */
using System.Threading.Tasks;

using AutoMapper;

using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Samples;
using RENBEBEX.BOL.Interfaces.Managers.Samples;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Sites;

using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Managers.Security;
using IObjectAccessManager = RENBEBEX.PrinoNex.Interfaces.Managers.Security.IObjectAccessManager;
using RENBEBEX.PrinoNex.Models.Requests.Objects;
using RENBEBEX.PrinoNex.Models.Requests.Samples;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.Samples;

using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Samples
{
    /// <summary>
    /// databaseId is part of every route, but only GetAssociationsAsync takes it as a parameter.
    /// </summary>
    [Route("api/{databaseId:int}/samples")]
    [ApiController]
    public class SampleApiController : ControllerBase
    {
        private readonly ISampleManager _sampleManager;
        private readonly IMapper _mapper;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly ISiteManager _siteManager;
        private readonly IObjectAccessManager _objectAccessManager;

        public SampleApiController(ISampleManager sampleManager,
            IMapper mapper,
            IUserPrincipalityFactory userPrincipalityFactory,
            ISiteManager siteManager,
            IObjectAccessManager objectAccessManager)
        {
            _sampleManager = sampleManager;
            _mapper = mapper;
            _userPrincipalityFactory = userPrincipalityFactory;
            _siteManager = siteManager;
            _objectAccessManager = objectAccessManager;
        }

        /// <summary>
        /// Despite the route name, this action only asks the manager for a new sample reference and
        /// returns it as JSON; no Sample object is built or passed here.
        /// </summary>
        [HttpGet("create")]
        [RoleAuthorize(Role.AdministratorApproves)]
        [FeatureAuthorize(FeatureCode.SampleTracking)]
        public async Task<IActionResult> CreateAsync()
        {
            var name = await _sampleManager.GenerateSampleReferenceAsync().ConfigureAwait(false);
            return new JsonResult(name);
        }

        /// <summary>
        /// Creating through this POST needs only the Regular role, whereas delete and update
        /// require AdministratorApproves.
        /// </summary>
        [HttpPost("")]
        [RoleAuthorize(Role.Regular)]
        [FeatureAuthorize(new[] { FeatureCode.MasterDataManagementUnit, FeatureCode.MasterDataManagement },
            Condition = BooleanCondition.And)]
        public async Task<IActionResult> CheckAndCreateAsync(SampleCheckRequest request)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            var id = await _sampleManager.CheckAndCreateAsync(request.Name, userPrincipalities).ConfigureAwait(false);
            return Ok(id);
        }

        [HttpDelete("{sampleId:int}")]
        [RoleAuthorize(Role.AdministratorApproves)]
        [FeatureAuthorize(new[] { FeatureCode.MasterDataManagementUnit, FeatureCode.MasterDataManagement },
            Condition = BooleanCondition.And)]
        public async Task<IActionResult> DeleteAsync(int sampleId)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            await _sampleManager.DeleteAsync(sampleId, userPrincipalities).ConfigureAwait(false);
            return Ok();
        }

        [HttpGet("{sampleId:int}")]
        [RoleAuthorize(Role.Regular)]
        [FeatureAuthorize(new[] { FeatureCode.MasterDataManagementUnit, FeatureCode.MasterDataManagement },
           Condition = BooleanCondition.And)]
        public async Task<IActionResult> GetAsync(int sampleId)
        {
            var sample = await _sampleManager.GetAsync(sampleId).ConfigureAwait(false);

            var response = _mapper.Map<SampleResponse>(sample);

            // GetValueOrDefault turns a null SamplePointId into 0, so null, zero and negative ids
            // all skip the site lookup. For example, 7 triggers the lookup, while null leaves
            // SiteId as the mapper set it.
            if (sample.SamplePointId.GetValueOrDefault() > 0)
            {
                response.SiteId = await _siteManager.GetForSamplePointAsync(sample.SamplePointId.Value).ConfigureAwait(false);
            }

            return Ok(response);
        }

        [HttpGet]
        [Route("search")]
        [RoleAuthorize(Role.AdministratorApproves)]
        public async Task<IActionResult> GetByPartialSampleReferenceAsync(string term, int count)
        {
            var samples = await _sampleManager.GetByPartialSampleReferenceAsync(term, count).ConfigureAwait(false);
            return Ok(samples);
        }

        [HttpPut("{sampleId:int}")]
        [RoleAuthorize(Role.AdministratorApproves)]
        [FeatureAuthorize(new[] { FeatureCode.MasterDataManagementUnit, FeatureCode.MasterDataManagement },
            Condition = BooleanCondition.And)]
        public async Task<IActionResult> UpdateAsync(SampleRequest request)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            var sample = _mapper.Map<Sample>(request);
            var result = await _sampleManager.UpdateAsync(sample, userPrincipalities).ConfigureAwait(false);
            return Ok(result);
        }

        [HttpPost("validatename")]
        [RoleAuthorize(Role.AdministratorApproves)]
        public async Task<IActionResult> ValidateExistenceAsync([FromBody] ValidateObjectRequest validateObject)
        {
            // A found sample is always reported with IsDeleted false, because this lookup is by
            // reference name only and checks no deletion or status flag.
            var objectExists = new ObjectExistsResponse();
            var sample = await _sampleManager.GetBySampleReferenceAsync(validateObject.Name).ConfigureAwait(false);
            if (sample != null)
            {
                objectExists.Exists = true;
                objectExists.ExistingObjectId = sample.Id;
                objectExists.IsDeleted = false;
            }
            else
            {
                objectExists.Exists = false;
            }

            return Ok(objectExists);
        }

        /// <summary>
        /// No role or feature attribute is applied here; access is handled by the object access
        /// call below.
        /// </summary>
        [HttpGet("{sampleId:int}/associations")]
        public async Task<IActionResult> GetAssociationsAsync(int sampleId, int databaseId)
        {
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            var associations = await _sampleManager.GetAssociationsAsync(sampleId).ConfigureAwait(false);
            var response = _mapper.Map<IEnumerable<AssociatedObjectResponse>>(associations);
            // The access check takes the mapped response items, the caller's principalities and
            // the route's database id, and its result replaces the response, so mapping must
            // happen before it.
            response = await _objectAccessManager.CheckObjectAccessAsync(response, userPrincipalities, databaseId).ConfigureAwait(false);
            return Ok(response);
        }
    }
}
