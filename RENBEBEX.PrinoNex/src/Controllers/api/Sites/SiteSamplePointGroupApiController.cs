/*
 * Serves sample-point-group data nested under a site. The detailed list asks the site manager for
 * the site's groups, while the second action asks the sample-point-group manager for the points of
 * one group, passing both the group id and the site id from the route. Each result is mapped to
 * tree-node responses, and the class-level role and feature attributes apply to both actions.
 */
using Microsoft.AspNetCore.Mvc;
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Interfaces.Managers.Sites;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Responses.SamplePoints;
using System.Threading.Tasks;
using RENBEBEX.BOL.Interfaces.Managers.SamplePoints;
using TreeNodeItemResponse = RENBEBEX.PrinoNex.Models.Api.Response.SamplePoints.TreeNodeItemResponse;

namespace RENBEBEX.PrinoNex.Controllers.api.Sites
{
    [RoleAuthorize(Role.SiteAdmin)]
    [FeatureAuthorize(FeatureCode.BrowseSites)]
    [Route("api/{databaseId:int}/sites/{siteId:int}/samplepointgroups")]
    [ApiController]
    public class SiteSamplePointGroupApiController : ControllerBase
    {
        #region Fields

        private readonly ISiteManager _siteManager;
        private readonly IMapper _mapper;
        /// <summary>
        /// Used only by GetSamplePointsForSamplePointGroupAsync; the site manager serves the other
        /// action.
        /// </summary>
        private readonly ISamplePointGroupManager _samplePointGroupManager;

        #endregion

        #region Constructors

        public SiteSamplePointGroupApiController(ISiteManager siteManager, IMapper mapper, ISamplePointGroupManager samplePointGroupManager)
        {
            _siteManager = siteManager;
            _mapper = mapper;
            _samplePointGroupManager = samplePointGroupManager;
        }

        #endregion

        #region Actions

        [HttpGet("detailed")]
        [ObjectCache(ObjectType = ObjectType.SamplePointGroup)]
        public async Task<IActionResult> AllDetailedAsync(int siteId)
        {
            var model = await _siteManager.GetSamplePointGroupsAsync(siteId).ConfigureAwait(false);

            return Ok(_mapper.Map<IEnumerable<TreeNodeItemResponse>>(model));
        }

        /// <summary>
        /// Parameters bind by name, so samplePointGroupId and siteId each come from their own
        /// segment despite the reversed order; the ObjectCache type here is SamplePoint, not
        /// SamplePointGroup.
        /// </summary>
        [HttpGet("{samplePointGroupId:int}/samplepoints")]
        [ObjectCache(ObjectType = ObjectType.SamplePoint)]
        public async Task<IActionResult> GetSamplePointsForSamplePointGroupAsync(int samplePointGroupId, int siteId)
        {
            var model = await _samplePointGroupManager.GetSamplePointsAsync(samplePointGroupId, siteId).ConfigureAwait(false);

            return Ok(_mapper.Map<IEnumerable<TreeNodeItemResponse>>(model));
        }

        #endregion
    }
}
