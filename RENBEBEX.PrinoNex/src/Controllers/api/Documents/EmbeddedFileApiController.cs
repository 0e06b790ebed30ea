/*
 * Returns an embedded file's bytes by id straight from the repository, always as a named download.
 */
using RENBEBEX.BOL.Interfaces.Repositories.Data.Documents;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.StaticFiles;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api.Documents
{
    [Route("api/{databaseId:int}/embeddedfiles")]
    [ApiController]
    public class EmbeddedFileApiController : ControllerBase
    {
        private readonly IEmbeddedFileRepository _embeddedFileRepository;

        public EmbeddedFileApiController(IEmbeddedFileRepository embeddedFileRepository)
        {
            _embeddedFileRepository = embeddedFileRepository;
        }

        [HttpGet]
        [Route("{id}/download")]
        public async Task<IActionResult> DownloadFileAsync(int id)
        {
            var file = await _embeddedFileRepository.GetFileByIdAsync(id).ConfigureAwait(false);

            // When the extension is unknown, TryGetContentType leaves contentType null, so the ??
            // fallback below applies.
            new FileExtensionContentTypeProvider().TryGetContentType(file.FileName, out var contentType);

            // Passing the file name makes File add an attachment Content-Disposition header with
            // that name.
            return File(file.File, contentType ?? "application/octet-stream", file.FileName);
        }
    }
}
