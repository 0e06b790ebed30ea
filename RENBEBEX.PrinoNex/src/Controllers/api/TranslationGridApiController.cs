/*
 * Returns every translation grid as one asynchronous GET endpoint under a database-scoped route,
 * reading them through the injected repository. Nothing filters by the databaseId in the route
 * inside the action itself.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.PrinoNex.Controllers.Attributes;
using System.Threading.Tasks;
using System.Web.Http;

namespace RENBEBEX.PrinoNex.Controllers.api
{
    [RoutePrefix("api/{databaseId:int}/translationgrid")]
    [Authorize]
    [AuthenticateApi]
    [ValidateXsrfToken]
    [ApiDatabaseCheck]
    [ApiRoleCheck(Role.SuperPowerUser)]
    [ApiFeatureCheck(FeatureCode.Threshold_Rule_Parameter_Editing)]
    public class TranslationGridApiController : ApiController
    {
        private readonly ITranslationGridRepository _translationGridRepository;

        public TranslationGridApiController(ITranslationGridRepository translationGridRepository)
        {
            this._translationGridRepository = translationGridRepository;
        }

        [Route("")]
        [HttpGet]
        public async Task<IHttpActionResult> AllTranslationGrids()
        {
            // ConfigureAwait(false) lets the continuation run without the captured request
            // context; the following line only builds a result from the controller.
            var allTranslationGrids = await _translationGridRepository.GetAllAsync().ConfigureAwait(false);
            return Ok(allTranslationGrids);
        }
    }
}
