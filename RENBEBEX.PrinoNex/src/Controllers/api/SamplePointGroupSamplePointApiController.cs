/*
 * Serves one read-only endpoint that lists the sample points belonging to a sample point group. It
 * hands the group id from the route to the compliance grid manager and returns the manager's
 * result unchanged in a 200 response.
 */
using System.Web.Http;
using RENBEBEX.BOL.Interfaces.Managers;
using RENBEBEX.PrinoNex.Controllers.Attributes;

namespace RENBEBEX.PrinoNex.Controllers.api
{
    [Authorize]
    [AuthenticateApi]
    [ValidateXsrfToken]
    [ApiDatabaseCheck]
    [RoutePrefix("api/{databaseId:int}/samplepointgroups/{samplePointGroupId:int}/samplepoints")]
    public class SamplePointGroupSamplePointApiController : ApiController
    {
        private readonly IComplianceGridManager _complianceGridManager;

        public SamplePointGroupSamplePointApiController(IComplianceGridManager complianceGridManager)
        {
            _complianceGridManager = complianceGridManager;
        }

        [Route("")]
        [HttpGet]
        public IHttpActionResult GetAll(int samplePointGroupId)
        {
            // Only samplePointGroupId is passed to the manager, together with a fixed second
            // argument of 0; databaseId is matched by the route prefix but this action takes no
            // parameter for it.
            var result = _complianceGridManager.ListSamplePointByGroupFast(samplePointGroupId, 0);
            return Ok(result);
        }
    }
}
