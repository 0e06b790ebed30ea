/*
 * Lists the sample points of one site: the siteId route segment goes to the site manager's
 * GetSamplePointsAsync, and the result is mapped to tree-node responses. The role and feature
 * attributes are on the class, so the single action inherits them, and its ObjectCache attribute
 * names the sample-point object type rather than site group.
 */
using Microsoft.AspNetCore.Mvc;
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Sites;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Responses.SamplePoints;
using System.Threading.Tasks;
using TreeNodeItemResponse = RENBEBEX.PrinoNex.Models.Api.Response.SamplePoints.TreeNodeItemResponse;

namespace RENBEBEX.PrinoNex.Controllers.api.Sites
{
    [RoleAuthorize(Role.SiteAdmin)]
    [FeatureAuthorize(FeatureCode.BrowseSites)]
    [Route("api/{databaseId:int}/sites/{siteId:int}/samplepoints")]
    [ApiController]
    public class SiteSamplePointApiController : ControllerBase
    {
        private readonly ISiteManager _siteManager;
        private readonly IMapper _mapper;

        public SiteSamplePointApiController(ISiteManager siteManager, IMapper mapper)
        {
            _siteManager = siteManager;
            _mapper = mapper;
        }

        [HttpGet("detailed")]
        [ObjectCache(ObjectType = ObjectType.SamplePoint)]
        public async Task<IActionResult> AllDetailedAsync(int siteId)
        {
            var model = await _siteManager.GetSamplePointsAsync(siteId).ConfigureAwait(false);

            return Ok(_mapper.Map<IEnumerable<TreeNodeItemResponse>>(model));
        }
    }
}
