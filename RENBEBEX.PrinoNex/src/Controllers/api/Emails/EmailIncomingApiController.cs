/*
 * Exposes one read-only GET endpoint that returns the attachments of a single incoming email,
 * looked up by its integer id through the injected email processor repository. The repository's
 * result becomes the 200 OK body, and the class-level attributes gate every request before the
 * action runs.
 */
using System.Web.Http;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Incoming;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using RENBEBEX.PrinoNex.Controllers.Attributes;

namespace RENBEBEX.PrinoNex.Controllers.api.Emails
{
    [RoutePrefix("api/incoming/emails")]
    [Authorize]
    [CamelCase]
    [AuthenticateApi]
    [ValidateXsrfToken]
    [ApiFeatureCheck(FeatureCode.Emails_Incoming_Access)]
    public class EmailIncomingApiController: ApiController
    {
        private readonly IEmailProcessorRepository _emailProcessorRepository;

        public EmailIncomingApiController(IEmailProcessorRepository emailProcessorRepository)
        {
            _emailProcessorRepository = emailProcessorRepository;
        }

        [HttpGet]
        [Route("{id:int}/attachments")]
        public IHttpActionResult ListAttachments(int id)
        {
            return Ok(_emailProcessorRepository.GetAllAttachmentsForGivenEmail(id)); 
        }
    }

}
