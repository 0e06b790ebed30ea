/*
 * Manages three recipient lists of the email importer: alert recipients, always-notify addresses
 * and the response whitelist. Each list has a POST that adds an address and returns the
 * repository's int result, and a DELETE that removes entries by id. All work is passed straight to
 * the email processor repository, and access requires the SystemSetup role.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Api.Request.EmailAlert;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Emails
{
    [Route("api/emailimporter")]
    [RoleAuthorize(Role.SystemSetup)]
    [ApiController]
    [UnchangedCase]
    [IgnoreDatabaseValidation]
    public class EmailImporterRecipientApiController : ControllerBase
    {
        private readonly IEmailProcessorRepository _emailProcessorRepository;

        public EmailImporterRecipientApiController(IEmailProcessorRepository emailProcessorRepository)
        {
            _emailProcessorRepository = emailProcessorRepository;
        }

        /// <summary>
        /// The int returned by the repository becomes the response body as is.
        /// </summary>
        [HttpPost]
        [Route("recipient")]
        public int AddRecipientToEmailAlerts(EditRecipientParamRequest emailAddress) =>
            _emailProcessorRepository.AddRecipientToEmailAlerts(emailAddress.EmailAddress);

        /// <summary>
        /// Under ApiController a complex parameter binds from the request body, so the ids arrive
        /// in the DELETE body. Each id is removed with its own repository call.
        /// </summary>
        [HttpDelete]
        [Route("recipient")]
        public IActionResult DeleteRecipientFromEmailAlerts(DeleteRecipientParamRequest param)
        {
            foreach (int id in param.EmailIDs)
            {
                _emailProcessorRepository.DeleteRecipientFromEmailAlerts(id);
            }

            // Returns true whatever the repository did; an empty id list makes no calls and still
            // returns true.
            return Ok(true);
        }

        /// <summary>
        /// Same add pattern as the alert recipients, against the always-notify list.
        /// </summary>
        [HttpPost]
        [Route("alwaysnotify")]
        public int AddRecipientToAlwaysNotify(EditRecipientParamRequest param) =>
            _emailProcessorRepository.AddRecipientToAlwaysNotify(param.EmailAddress);

        [HttpDelete]
        [Route("alwaysnotify")]
        public IActionResult DeleteRecipientFromAlwaysNotify(DeleteRecipientParamRequest param)
        {
            foreach (int id in param.EmailIDs)
            {
                _emailProcessorRepository.DeleteRecipientFromAlwaysNotify(id);
            }

            return Ok(true);
        }

        /// <summary>
        /// Same add pattern again, against the response whitelist.
        /// </summary>
        [HttpPost]
        [Route("whitelist")]
        public int AddRecipientToResponseWhitelist(EditRecipientParamRequest param) =>
            _emailProcessorRepository.AddRecipientToResponseWhitelist(param.EmailAddress);

        [HttpDelete]
        [Route("whitelist")]
        public IActionResult DeleteRecipientFromResponseWhitelist(DeleteRecipientParamRequest param)
        {
            foreach (int id in param.EmailIDs)
            {
                _emailProcessorRepository.DeleteRecipientFromResponseWhitelist(id);
            }

            // As with the other deletes, true is returned once the loop finishes, with no per-id
            // outcome reported.
            return Ok(true);
        }
    }
}
