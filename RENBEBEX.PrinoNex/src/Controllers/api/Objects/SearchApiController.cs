/*
 * Runs a free-text object search for the current user's principalities, optionally narrowed to a
 * single object type taken from the request body. The resulting matches are returned unchanged.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Interfaces.Managers.Objects;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Objects;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Objects
{
    [Route("api/Search")]
    [ApiController]
	[UnchangedCase]
	public class SearchApiController : ControllerBase
    {
        private readonly ISearchManager _searchManager;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;

        public SearchApiController(ISearchManager searchManager, IUserPrincipalityFactory userPrincipalityFactory)
        {
            _searchManager = searchManager;
            _userPrincipalityFactory = userPrincipalityFactory;
        }

        [Route("")]
        [HttpPost]
        public async Task<IActionResult> SearchAsync([FromBody]SearchModel model)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            ObjectType? objectType = null;
            // A missing, zero or negative objectTypeId leaves objectType null, so no type filter
            // is sent. For example, 0 gives null and 5 gives (ObjectType)5.
            if (model.objectTypeId.HasValue)
            {
                if(model.objectTypeId.Value > 0)
                {
                    // The cast does not check that the number is a defined ObjectType member.
                    objectType = (ObjectType)model.objectTypeId.Value;
                }
            }
            var results = await _searchManager.SearchAsync(principalities, model.query, objectType).ConfigureAwait(false);
            return Ok(results);
        }
    }
}
