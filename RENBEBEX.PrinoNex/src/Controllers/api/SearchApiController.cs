/*
 * Handles a posted search by resolving the calling user's principalities, turning the optional
 * numeric object type in the model into an ObjectType filter, and passing the query, filter and
 * principalities to the search manager, whose results are returned as 200 OK.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Api.DTOs;
using RENBEBEX.PrinoNex.Models.Requests.Objects;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;
using RENBEBEX.BOL.Interfaces.Managers.Objects;

#nullable enable

namespace RENBEBEX.PrinoNex.Controllers.api
{
    /// <summary>
    /// This api controller provides an endpoint that performs full text search queries
    /// </summary>
    [Route("api/Search")]
    [ApiController]
    [UnchangedCase]
    public class SearchApiController : ControllerBase
    {
        private readonly ISearchManager _searchManager;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="searchManager"></param>
        /// <param name="userPrincipalityFactory"></param>
        public SearchApiController(ISearchManager searchManager, IUserPrincipalityFactory userPrincipalityFactory)
        {
            _searchManager = searchManager;
            _userPrincipalityFactory = userPrincipalityFactory;
        }
        
        /// <summary>
        /// performs a search request
        /// </summary>
        /// <param name="model"></param>
        [Route("")]
        [HttpPost]
        public async Task<IActionResult> Search([FromBody] SearchModel model)
        {
            // Resolved before the search and handed to SearchAsync together with the query and
            // type filter.
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            
            // Stays null unless a positive value arrives, so null, 0 or -3 all search with no type
            // filter, while 5 becomes (ObjectType)5.
            ObjectType? objectTypeId = default;
            if (model.objectTypeId.HasValue)
            {
                if (model.objectTypeId.Value > 0)
                {
                    objectTypeId = (ObjectType) model.objectTypeId.Value;
                }
            }

            // The query string goes to the manager exactly as posted.
            var results = await _searchManager.SearchAsync(
                principalities, 
                model.query,
                objectTypeId).ConfigureAwait(false);

            // The manager's results are returned unchanged.
            return Ok(results);
        }
    }
}
