/*
 * Manages imports of objects from spreadsheet files for a database. It lists imports, shows or
 * re-checks one, changes its status, creates one from an uploaded file id, applies it, and exports
 * a blank or filled workbook per object type. The class attributes limit every action to client
 * administrators with the import feature. Actions that change data additionally require the
 * Administrator role. Most actions first read the current user's principalities and load the
 * import through the manager with them. They then pass the loaded import back to the manager for
 * the operation.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.Objects;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Services.Objects;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Objects;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Objects
{
    [Route("api/{databaseId:int}/objectimports")]
    [ApiController]
    [RoleAuthorize(Role.ClientAdmin)]
    [FeatureAuthorize(FeatureCode.ImportObjectsFromFile)]
    public class ObjectImportApiController : ControllerBase
    {
        private readonly IMapper _mapper;
        private readonly IObjectImportManager _objectImportManager;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly IObjectImportFileService _objectImportFileManager;

        public ObjectImportApiController(
            IMapper mapper,
            IObjectImportManager objectImportManager,
            IUserPrincipalityFactory userPrincipalityFactory,
            IObjectImportFileService objectImportFileManager)
        {
            _mapper = mapper;
            _objectImportManager = objectImportManager;
            _userPrincipalityFactory = userPrincipalityFactory;
            _objectImportFileManager = objectImportFileManager;
        }

        [HttpGet("")]
        public async Task<IActionResult> GetAllAsync()
        {
            // Unlike the other actions, listing passes no principalities to the manager.
            var result = await _objectImportManager.GetAllAsync().ConfigureAwait(false);
            return Ok(_mapper.Map<IEnumerable<ObjectImportListItemResponse>>(result));
        }

        [HttpGet("{id:int}")]
        public async Task<IActionResult> GetAsync(int id)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            var result = await _objectImportManager.GetAsync(principalities, id).ConfigureAwait(false);
            // The loaded import is mapped to ObjectImportResponse, and a null result is passed to
            // the mapper as is.
            return Ok(_mapper.Map<ObjectImportResponse>(result));
        }

        [HttpPut("{id:int}")]
        [RoleAuthorize(Role.Administrator)]
        public async Task<IActionResult> UpdateAsync(ObjectImportRequest request)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            // The record is loaded by request.Id, not by the route id.
            var import = await _objectImportManager.GetAsync(principalities, request.Id).ConfigureAwait(false);
            import.ImportStatus = request.ImportStatus;
            var result = await _objectImportManager.UpdateAsync(principalities, import).ConfigureAwait(false);
            // The manager's result is returned unmapped, unlike the Get, Recheck and Import
            // actions.
            return Ok(result);
        }

        [HttpPost("")]
        [RoleAuthorize(Role.Administrator)]
        public async Task<IActionResult> AddAsync([FromBody]ObjectImportAddRequest request)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            // The new import is created from a previously uploaded file id and the requested
            // object type. The manager's result is returned unmapped.
            var import = await _objectImportManager.AddAsync(principalities, request.FileId, request.ObjectType).ConfigureAwait(false);
            return Ok(import);
        }

        [HttpGet("export/{objectType:int}/{populated:bool}")]
        [RoleAuthorize(Role.Administrator)]
        public async Task<IActionResult> ExportAsync(ObjectType objectType, bool populated)
        {
            // The name is built from the enum name and the mode. For example, Selection with
            // populated false gives "ObjectImport_Selection_Template.xlsx".
            var fileName = $"ObjectImport_{objectType.ToString()}_{(populated ? "Populated" : "Template")}.xlsx";
            var content = await _objectImportFileManager.GetExportFileAsync(objectType, populated).ConfigureAwait(false);
            // This is the standard MIME type for .xlsx workbooks, which matches the extension in
            // the file name.
            return File(content, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", fileName);
        }

        [HttpPost("{id:int}/recheck")]
        [RoleAuthorize(Role.Administrator)]
        public async Task<IActionResult> RecheckAsync(int id)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            // The import is reloaded under the caller's principalities before it is rechecked, so
            // the manager always works on stored state.
            var import = await _objectImportManager.GetAsync(principalities, id).ConfigureAwait(false);
            return Ok(_mapper.Map<ObjectImportResponse>(await _objectImportManager.RecheckAsync(principalities, import).ConfigureAwait(false)));
        }

        [HttpPost("{id:int}/import")]
        [RoleAuthorize(Role.Administrator)]
        public async Task<IActionResult> ImportAsync(int id, [FromBody]bool updateAssociations)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            var import = await _objectImportManager.GetAsync(principalities, id).ConfigureAwait(false);
            // Applying works on the freshly loaded import. The updated import returned by the
            // manager is mapped the same way as in GetAsync.
            return Ok(_mapper.Map<ObjectImportResponse>(await _objectImportManager.ApplyAsync(principalities, import, updateAssociations).ConfigureAwait(false)));
        }
    }
}
