/*
 * Lets admins read the report token status, create a report API token and revoke it. Creating a
 * token is refused while one is active. Otherwise a token is built from two random GUIDs and saved
 * with the caller's principalities. Revoking passes the principalities to the token manager.
 */
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Responses.Security;
using Microsoft.AspNetCore.Mvc;
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Security;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System;

namespace RENBEBEX.PrinoNex.Controllers.api.Security;

[Route("api/reporttoken")]
[RoleAuthorize(Role.Admin)]
[ApiController]
[IgnoreDatabaseValidation]
public class ReportTokenApiController : Microsoft.AspNetCore.Mvc.ControllerBase
{
    private readonly IReportTokenManager _reportTokenManager;
    private readonly IUserPrincipalityFactory _userPrincipalityFactory;
    private readonly IMapper _mapper;

    public ReportTokenApiController(
        IReportTokenManager reportTokenManager,
        IUserPrincipalityFactory userPrincipalityFactory,
        IMapper mapper)
    {
        _reportTokenManager = reportTokenManager;
        _userPrincipalityFactory = userPrincipalityFactory;
        _mapper = mapper;
    }

    [HttpGet("")]
    public async Task<IActionResult> GetCurrentStateAsync()
    {
        var tokenStatus = await _reportTokenManager.GetTokenStatusAsync().ConfigureAwait(false);

        // The status from the manager is mapped to the response model through AutoMapper.
        return Ok(_mapper.Map<ReportTokenStatusResponse>(tokenStatus));
    }

    [HttpPost("")]
    public async Task<IActionResult> GenerateTokenAsync()
    {
        var principalities = _userPrincipalityFactory.GetPrincipalities();

        var isTokenActive = await _reportTokenManager.IsTokenActiveAsync().ConfigureAwait(false);
        // Only one active token is allowed at a time; a second generate request gets 400 with this
        // message key.
        if (isTokenActive)
            return BadRequest("APITokenActiveError");

        // Each GUID in its default format is 36 characters, so the token is 72 characters long.
        var token = $"{Guid.NewGuid()}{Guid.NewGuid()}";
        await _reportTokenManager.SaveTokenAsync(token, principalities).ConfigureAwait(false);

        // The token is serialized with Json.NET, so the body holds the token as a quoted JSON
        // string literal.
        return Ok(JsonConvert.SerializeObject(token));
    }

    [HttpDelete("")]
    public async Task<IActionResult> RevokeTokenAsync()
    {
        var principalities = _userPrincipalityFactory.GetPrincipalities();
        // Revocation always reports true; an exception from the manager is the only way a failure
        // surfaces.
        await _reportTokenManager.RevokeAsync(principalities).ConfigureAwait(false);
        return Ok(true);
    }
}
