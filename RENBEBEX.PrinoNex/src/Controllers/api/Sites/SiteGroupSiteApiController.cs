/*
 * Serves the detailed site list for one site group: the siteGroupId route segment goes to the
 * site-group manager's GetForAsync, and the result is mapped to tree-node responses. The role,
 * feature and route attributes sit on the class, so they apply to every action; the databaseId
 * route segment is not bound by the action.
 */
using Microsoft.AspNetCore.Mvc;
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.Sites;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Responses.SamplePoints;
using System.Threading.Tasks;
using TreeNodeItemResponse = RENBEBEX.PrinoNex.Models.Api.Response.SamplePoints.TreeNodeItemResponse;

namespace RENBEBEX.PrinoNex.Controllers.api.Sites
{
    [RoleAuthorize(Role.SiteAdmin)]
    [FeatureAuthorize(FeatureCode.BrowseSites)]
    [Route("api/{databaseId:int}/sitegroups/{siteGroupId:int}/sites")]
    [ApiController]
    public class SiteGroupSiteApiController : ControllerBase
    {
        private readonly ISiteGroupManager _siteGroupManager;
        private readonly IMapper _mapper;

        public SiteGroupSiteApiController(
            ISiteGroupManager siteGroupManager, 
            IMapper mapper)
        {
            _siteGroupManager = siteGroupManager;
            _mapper = mapper;
        }

        [HttpGet("detailed")]
        [ObjectCache(ObjectType = ObjectType.SiteGroup)]
        public async Task<IActionResult> AllSitesDetailedAsync(int siteGroupId)
        {
            var model = await _siteGroupManager.GetForAsync(siteGroupId).ConfigureAwait(false);

            return Ok(_mapper.Map<IEnumerable<TreeNodeItemResponse>>(model));
        }

    }
}
