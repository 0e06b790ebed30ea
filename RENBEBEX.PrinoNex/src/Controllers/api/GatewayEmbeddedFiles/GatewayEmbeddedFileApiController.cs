/*
 * Sends a stored embedded file to the client by its id, through two routes that differ only in who
 * may call them: holders of the Organisations feature, or administrators. Both fetch the file from
 * the repository, guess a MIME type from the file name's extension and return the bytes as a
 * download under the stored file name.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.StaticFiles;
using RENBEBEX.BOL.Domain;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Files;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Documents;
using IEmbeddedFileRepository = RENBEBEX.BOL.Interfaces.Repositories.Gateway.Files.IEmbeddedFileRepository;

namespace RENBEBEX.PrinoNex.Controllers.api.GatewayEmbeddedFiles;

[Route("api/embeddedfiles")]
[ApiController]
public class GatewayEmbeddedFileApiController : ControllerBase
{
    /// <summary>
    /// Holds the gateway embedded file repository, aliased in the usings to avoid a clash with the
    /// data documents namespace.
    /// </summary>
    private readonly IEmbeddedFileRepository _gatewayEmbeddedFileRepository;

    public GatewayEmbeddedFileApiController(IEmbeddedFileRepository gatewayEmbeddedFileRepository)
    {
        _gatewayEmbeddedFileRepository = gatewayEmbeddedFileRepository;
    }

    [FeatureAuthorize(FeatureCode.Organisations)]
    [HttpGet]
    [Route("{id}/download")]
    public async Task<IActionResult> DownloadFileAsync(int id)
    {
        var file = await _gatewayEmbeddedFileRepository.GetFileByIdAsync(id).ConfigureAwait(false);
        // TryGetContentType leaves contentType null for an extension it does not recognise, so the
        // fallback below sends such a file as generic binary.
        new FileExtensionContentTypeProvider().TryGetContentType(file.FileName, out var contentType);
        return File(file.File, contentType ?? "application/octet-stream", file.FileName);
    }

    [RoleAuthorize(Role.Admin)]
    [HttpGet]
    [Route("{id}/download/admin")]
    public async Task<IActionResult> AdminDownloadFileAsync(int id)
    {
        var file = await _gatewayEmbeddedFileRepository.GetFileByIdAsync(id).ConfigureAwait(false);
        new FileExtensionContentTypeProvider().TryGetContentType(file.FileName, out var contentType);
        return File(file.File, contentType ?? "application/octet-stream", file.FileName);
    }
}
