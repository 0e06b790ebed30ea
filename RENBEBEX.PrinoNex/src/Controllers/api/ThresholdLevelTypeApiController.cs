/*
 * Offers create, read, update and delete endpoints for threshold level types through the
 * compliance grid manager. Unlike the threshold sub-resource controllers, the class itself carries
 * no role or feature check. Only the POST, PUT and DELETE actions add the editor role and feature
 * checks, so both GET actions run under the class-level attributes alone. The update path is the
 * only one that also uses the user principality factory, whose result is passed into the manager's
 * save call.
 */
using RENBEBEX.BOL.Interfaces.Managers;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Controllers.Attributes;
using RENBEBEX.PrinoNex.Models.Api.Request.Threshold;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Users;
using System.Web.Http;

namespace RENBEBEX.PrinoNex.Controllers.api
{
    [Authorize]
    [AuthenticateApi]
    [ValidateXsrfToken]
    [ApiDatabaseCheck]
    [RoutePrefix("api/{databaseId:int}/thresholdleveltypes")]
    public class ThresholdLevelTypeApiController : ApiController
    {
        /// <summary>
        /// Shared by every action here, for both reads and writes.
        /// </summary>
        private readonly IComplianceGridManager _complianceGridManager;
        /// <summary>
        /// Used only by Update, which asks it for the current principalities before saving.
        /// </summary>
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;

        public ThresholdLevelTypeApiController(
            IComplianceGridManager complianceGridManager,
            IUserPrincipalityFactory userPrincipalityFactory)
        {
            _complianceGridManager = complianceGridManager;
            _userPrincipalityFactory = userPrincipalityFactory;
        }

        [HttpGet]
        [Route("")]
        public IHttpActionResult Get()
        {
            // The list is requested with a fixed false argument; the result goes back unchanged.
            var levelTypeGridView = _complianceGridManager.GetThresholdLevelTypes(false);
            return Ok(levelTypeGridView);
        }

        [HttpPost]
        [Route("")]
        [ApiRoleCheck(Role.Editor)]
        [ApiFeatureCheck(FeatureCode.User_Role_Client_Admin_Menu_View)]
        public IHttpActionResult Create([FromBody] SaveThresholdLevelTypeRequest saveRequest)
        {
            var newThresholdLevelTypeId = 0;
            // If the request body is missing, saveRequest is null, and reading its Name throws
            // before the manager is called. The id the manager writes to the out variable is not
            // placed in the response.
            var result = _complianceGridManager.SaveNewLevelType(saveRequest.Name,
                                                                 saveRequest.Category,
                                                                 saveRequest.Comments,
                                                                 out newThresholdLevelTypeId);
            return Ok(result);
        }

        [HttpPut]
        [Route("{id:int}")]
        [ApiRoleCheck(Role.Editor)]
        [ApiFeatureCheck(FeatureCode.User_Role_Client_Admin_Menu_View)]
        public IHttpActionResult Update(int id, [FromBody] UpdateThresholdLevelTypeRequest updateRequest)
        {
            // The principalities are fetched on each request, before the save, so that they can be
            // passed as the first argument of SaveExistingLevelType.
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            // The id comes from the URL segment and the remaining values come from the body. With
            // no body, updateRequest is null and reading its members throws.
            var result = _complianceGridManager.SaveExistingLevelType(userPrincipalities,
                                                                      id,
                                                                      updateRequest.Name,
                                                                      updateRequest.Category,
                                                                      updateRequest.ApplyToExisting,
                                                                      updateRequest.Comments);
            return Ok(result);
        }

        [HttpGet]
        [Route("{id:int}")]
        public IHttpActionResult Get(int id)
        {
            var result = _complianceGridManager.GetThresholdLevelTypeDetails(id);
            return Ok(result);
        }

        [HttpDelete]
        [Route("{id:int}")]
        [ApiRoleCheck(Role.Editor)]
        [ApiFeatureCheck(FeatureCode.User_Role_Client_Admin_Menu_View)]
        public IHttpActionResult Delete(int id)
        {
            // Nothing from the delete call is returned: the response is an empty 200.
            _complianceGridManager.DeleteThresholdLevelType(id);
            return Ok();
        }
    }
}
