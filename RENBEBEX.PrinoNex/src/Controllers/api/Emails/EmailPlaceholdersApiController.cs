/*
 * Returns the placeholders that can appear in emails for an object type, optionally narrowed to
 * one default email template. Both routes end in the same manager call, and the shorter route
 * passes null for the template.
 */
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.Emails;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.Emails;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Emails;

[ApiController]
[Route("api/{databaseId:int}/emailplaceholders")]
[FeatureAuthorize(FeatureCode.UserManager)] //set to User Manager because it can be use to pull up email information that a user can send
public class EmailPlaceholdersApiController : ControllerBase
{
    private readonly IEmailPlaceholderManager _emailPlaceholderManager;

    public EmailPlaceholdersApiController(IEmailPlaceholderManager emailPlaceholderManager) =>
        _emailPlaceholderManager = emailPlaceholderManager;

    [HttpGet("{objectType:int}")]
    public Task<IActionResult> GetEmailPlaceholdersAsync(int objectType) => GetEmailPlaceholdersAsync(objectType, null);

    [HttpGet("{objectType:int}/{defaultText:int}")]
    public async Task<IActionResult> GetEmailPlaceholdersAsync(int objectType, int? defaultText)
    {
        // Both route values arrive as ints and are cast to ObjectType and DefaultEmailTemplate; an
        // enum cast keeps the number even when no member has it. A null defaultText stays null
        // instead of becoming template 0.
        var placeholders = await _emailPlaceholderManager.GetPlaceholdersAsync((ObjectType)objectType, defaultText is not null ? (DefaultEmailTemplate)defaultText : null).ConfigureAwait(false);
        return Ok(placeholders);
    }
}
