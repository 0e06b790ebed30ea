/*
 * Lets administrators list the core object types and download one type's data as an Excel workbook
 * for a given database and culture. Both actions use the export manager's type list. The export
 * action also uses it to name the file before asking the manager for the file content.
 */
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Managers.CoreObjects;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api.CoreObjects
{
    [RoleAuthorize(Role.Administrator)]
    [Route("api/{databaseId:int}/coreobjects")]
    [ApiController]
    public class CoreObjectApiController : ControllerBase
    {
        private readonly ICoreObjectExportManager _coreObjectExportManager;

        public CoreObjectApiController(ICoreObjectExportManager coreObjectExportManager)
        {
            _coreObjectExportManager = coreObjectExportManager;
        }

        [HttpGet("")]
        public IActionResult GetAllTypes()
        {
            return Ok(_coreObjectExportManager.GetAllTypes());
        }

        [HttpGet("export/{globalisationObjectId:int}/{culture}")]
        public async Task<IActionResult> ExportAsync(int databaseId, int globalisationObjectId, string culture)
        {
            var types = _coreObjectExportManager.GetAllTypes();
            // If no type has this key, FirstOrDefault yields a default with no Value, and reading
            // type.Value throws a NullReferenceException before any export is requested.
            var type = types.FirstOrDefault(x => x.Key == globalisationObjectId);
            // Spaces in the type name become hyphens. For example, a type named "Sales Order" with
            // databaseId 3 and culture "en-GB" gives "Sales-Order_3_en-GB.xlsx".
            var fileName = $"{type.Value.Replace(' ', '-')}_{databaseId}_{culture}.xlsx";
            var file = await _coreObjectExportManager.GetExportFileAsync(databaseId, globalisationObjectId, culture).ConfigureAwait(false);
            // This is the standard Open XML spreadsheet MIME type, matching the .xlsx extension in
            // the download name.
            return File(file, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", fileName);
        }
    }
}
