/*
 * Lets callers inspect and re-drive the email importer. Incoming emails for a date range come from
 * the incoming email repository, while per-email logs, filtered logs and the last run date come
 * from the importer manager. Domain results are mapped through AutoMapper to response models
 * before they are returned. Holders of the email rule feature can list emails, retry one and read
 * a single email's log, but the log search and last-run endpoints need the SystemSetup role.
 */
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.Emails;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Emails;
using RENBEBEX.PrinoNex.Models.Responses.Emails;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Emails;

[ApiController]
[Route("api/emailimporter")]
public class EmailImporterApiController : ControllerBase
{
    private readonly IIncomingEmailRepository _incomingEmailRepository;
    private readonly IEmailImporterManager _emailImporterManager;
    private readonly IMapper _mapper;

    public EmailImporterApiController(IIncomingEmailRepository incomingEmailRepository, IEmailImporterManager emailImporterManager, IMapper mapper)
    {
        _incomingEmailRepository = incomingEmailRepository;
        _emailImporterManager = emailImporterManager;
        _mapper = mapper;
    }

    [HttpGet("")]
    [FeatureAuthorize(FeatureCode.EmailRule)]
    public async Task<IActionResult> GetAllAsync(DateTime from, DateTime to)
    {
        var emails = await _incomingEmailRepository.GetAllAsync(from, to).ConfigureAwait(false);
        return Ok(_mapper.Map<IEnumerable<EmailImporterIncomingEmailResponse>>(emails));
    }

    [FeatureAuthorize(FeatureCode.EmailRule)]
    [HttpPost("{id}/retry")]
    public async Task<IActionResult> RetryAsync(int id)
    {
        // A retry only clears HasBeenProcessed and saves the email; nothing is imported here. An
        // id with no matching email changes nothing and still returns 200 OK.
        var email = await _incomingEmailRepository.GetAsync(id).ConfigureAwait(false);
        if (email is not null)
        {
            email.HasBeenProcessed = false;
            await _incomingEmailRepository.SaveAsync(email).ConfigureAwait(false);
        }

        return Ok();
    }

    [FeatureAuthorize(FeatureCode.EmailRule)]
    [HttpGet("{id:int}/log")]
    public async Task<IActionResult> GetLogsForSingleEmailAsync(int id)
    {
        var logs = await _emailImporterManager.GetAsync(id).ConfigureAwait(false);
        return Ok(_mapper.Map<IEnumerable<EmailImporterEmailLogResponse>>(logs));
    }

    /// <summary>
    /// This is a POST, so the From, To and Search filter arrives in the request body rather than in
    /// the query string.
    /// </summary>
    [HttpPost("logs")]
    [RoleAuthorize(Role.SystemSetup)]
    public async Task<IActionResult> GetLogsAsync(EmailImporterLogRequest request)
    {
        var logs = await _emailImporterManager.GetLogAsync(request.From, request.To, request.Search).ConfigureAwait(false);
        return Ok(_mapper.Map<IEnumerable<EmailImporterEmailLogResponse>>(logs));
    }

    [HttpGet("lastran")]
    [RoleAuthorize(Role.SystemSetup)]
    public async Task<IActionResult> GetLastRanAsync()
    {
        // The manager's last run date is returned as the response body unchanged.
        var date = await _emailImporterManager.GetLastRunDateAsync().ConfigureAwait(false);
        return Ok(date);
    }
}
