/*
 * Serves default email templates over HTTP. A GET lists the templates for one object type, and a
 * POST saves a batch of them. Each action hands its input straight to the injected default email
 * template manager and returns 200 OK.
 */
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Interfaces.Managers.DefaultEmailTemplates;
using RENBEBEX.PrinoNex.Models.Requests.Emails;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.DefaultEmailTemplates;

[ApiController]
[Route("api/{databaseId:int}/defaultemailtemplates")]
public class DefaultEmailTemplateApiController : ControllerBase
{
    private readonly IDefaultEmailTemplateManager _defaultEmailTemplateManager;

    public DefaultEmailTemplateApiController(IDefaultEmailTemplateManager defaultEmailTemplateManager) =>
        _defaultEmailTemplateManager = defaultEmailTemplateManager;

    /// <summary>
    /// The int route constraint stops a non-numeric segment from matching this route, and the
    /// number then binds to the ObjectType enum.
    /// </summary>
    [Route("{objectType:int}")]
    [HttpGet]
    public async Task<IActionResult> GetAllAsync(ObjectType objectType)
    {
        var defaultEmailTemplates = await _defaultEmailTemplateManager.GetAllAsync(objectType).ConfigureAwait(false);
        return Ok(defaultEmailTemplates);
    }

    [Route("")]
    [HttpPost]
    public async Task<IActionResult> UpdateBatchAsync(DefaultEmailTemplateUpdateBatchRequest request)
    {
        await _defaultEmailTemplateManager.UpdateBatchAsync(request.ObjectType, request.DefaultTemplates).ConfigureAwait(false);
        return Ok();
    }
}
