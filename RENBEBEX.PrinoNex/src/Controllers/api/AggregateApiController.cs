/*
 * Exposes one read-only Web API endpoint that lists the aggregates under a database id route,
 * behind authorization, API authentication, XSRF, database, role and feature filters.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web.Http;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.PrinoNex.Controllers.Attributes;

namespace RENBEBEX.PrinoNex.Controllers.api
{
    [RoutePrefix("api/{databaseId:int}/aggregate")]
    [Authorize]
    [AuthenticateApi]
    [ValidateXsrfToken]
    [ApiDatabaseCheck]
    [ApiRoleCheck(BOL.Domain.Enums.Security.Role.Global)]
    [ApiFeatureCheck(BOL.Domain.Enums.Security.FeatureCode.EditSiteDataAggregation)]
    public class AggregateApiController : ApiController
    {
        private readonly IAggregateRepository _aggregateRepository;

        public AggregateApiController(IAggregateRepository aggregateRepository)
        {
            _aggregateRepository = aggregateRepository;
        }

        [Route("")]
        [HttpGet]
        public async Task<IHttpActionResult> AllAggregates()
        {
            // The id/name pairs are returned exactly as the repository gives them; the route's
            // databaseId is not a parameter of this action.
            IEnumerable<KeyValuePair<int, string>> aggregates = await _aggregateRepository.GetAllAsync().ConfigureAwait(false);

            return Ok(aggregates);
        }
    }
}
