/*
 * Accepts an uploaded file from administrators and hands it to the import manager, returning the
 * manager's result unchanged.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Managers.CoreObjects;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api.CoreObjects
{
    [RoleAuthorize(Role.Administrator)]
    [Route("api/coreobjects")]
    [ApiController]
    public class CoreObjectImportApiController : ControllerBase
    {
        private readonly ICoreObjectImportManager _coreObjectImportManager;

        public CoreObjectImportApiController(ICoreObjectImportManager coreObjectImportManager)
        {
            _coreObjectImportManager = coreObjectImportManager;
        }

        [RoleAuthorize(Role.Administrator)]
        [HttpPost("")]
        public async Task<IActionResult> ImportAsync(IFormFile file)
        {
            var result = await _coreObjectImportManager.ImportFileAsync(file).ConfigureAwait(false);
            return Ok(result);
        }
    }
}
