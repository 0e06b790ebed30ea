/*
 * Serves table builder definitions under a database-scoped route. It covers listing and
 * drill-downs, reading, saving and deleting, name and delete checks, paged data, exports, and
 * adding a table to a dashboard as a widget. Most actions first get the caller's principalities
 * from the factory and pass them to the table builder manager, which does the work. Results are
 * mapped to response models through AutoMapper. Edit rights on a single builder are worked out
 * here from the owner id and the admin role, while delete permission comes from the manager's
 * boolean result.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Exports;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.TableBuilders;
using RENBEBEX.BOL.Interfaces.Services.Security;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Managers.Exporting;
using RENBEBEX.PrinoNex.Models.Requests.Objects;
using RENBEBEX.PrinoNex.Models.Requests.TableBuilders;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using RENBEBEX.PrinoNex.Models.Responses.TableBuilders;
using Microsoft.AspNetCore.Mvc;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api.TableBuilders;

/// <summary>
/// The databaseId route segment binds only to actions that declare it: AddToDashboardAsync and
/// ValidateDeleteAsync.
/// </summary>
[ApiController]
[Route("api/{databaseId}/tablebuilders/")]
public class TableBuilderApiController : ControllerBase
{
    private readonly ITableBuilderManager _tableBuilderManager;
    private readonly IMapper _mapper;
    private readonly IUserPrincipalityFactory _userPrincipalityFactory;
    private readonly IRoleChecker _roleChecker;
    private readonly IExportResponseManager _exportResponseManager;

    public TableBuilderApiController(
        ITableBuilderManager tableBuilderManager,
        IMapper mapper,
        IUserPrincipalityFactory userPrincipalityFactory,
        IRoleChecker roleChecker,
        IExportResponseManager exportResponseManager)
    {
        _tableBuilderManager = tableBuilderManager;
        _mapper = mapper;
        _userPrincipalityFactory = userPrincipalityFactory;
        _roleChecker = roleChecker;
        _exportResponseManager = exportResponseManager;
    }

    [HttpGet("")]
    public async Task<IActionResult> GetAllAsync([FromQuery] ObjectType objectType, [FromQuery] bool showInterim)
    {
        var principalities = _userPrincipalityFactory.GetPrincipalities();
        var results = await _tableBuilderManager.GetAllAsync(objectType, principalities, showInterim).ConfigureAwait(false);

        return Ok(_mapper.Map<IEnumerable<TableBuilderGroupingResponse>>(results));
    }

    [HttpGet("drilldowns")]
    public async Task<IActionResult> GetDrillDownsAsync([FromQuery] ObjectType objectType)
    {
        var principalities = _userPrincipalityFactory.GetPrincipalities();
        var results = await _tableBuilderManager.GetDrillDownsAsync(objectType, principalities).ConfigureAwait(false);

        return Ok(_mapper.Map<IEnumerable<TableBuilderGroupingResponse>>(results));
    }

    [HttpGet("{builderId:int}")]
    public async Task<IActionResult> GetAsync(int builderId)
    {
        var principalities = _userPrincipalityFactory.GetPrincipalities();
        // The manager is called by id alone. The principalities are used only to compute CanEdit.
        var tb = await _tableBuilderManager.GetAsync(builderId).ConfigureAwait(false);
        var response = _mapper.Map<TableBuilderResponse>(tb);

        // CanEdit is set only when the builder exists and has an owner; builders without an owner
        // keep whatever value the mapping gave. The caller may edit as owner or admin: with owner
        // 7, caller 7 gets true, and caller 8 without admin gets false. When no builder is found,
        // Ok receives null.
        if (response is not null && response.OwnerId.HasValue)
            response.CanEdit = principalities.GetDesktopUserId() == response.OwnerId || _roleChecker.HasAdmin(principalities);

        return Ok(response);
    }

    [HttpPost("")]
    public async Task<IActionResult> AddAsync([FromBody] SaveTableBuilderRequest request)
    {
        var principalities = _userPrincipalityFactory.GetPrincipalities();
        var tb = _mapper.Map<BOL.Domain.TableBuilders.TableBuilder>(request);
        // A request without CloneId passes 0 to the manager through GetValueOrDefault.
        int newId = await _tableBuilderManager.AddAsync(principalities, tb, request.CloneId.GetValueOrDefault()).ConfigureAwait(false);

        return Ok(newId);
    }

    [HttpPost("{tableBuilderId:int}")]
    public async Task<IActionResult> UpdateAsync(int tableBuilderId, [FromBody] SaveTableBuilderRequest request)
    {
        var principalities = _userPrincipalityFactory.GetPrincipalities();
        var tb = _mapper.Map<BOL.Domain.TableBuilders.TableBuilder>(request);
        // The id from the route overwrites any id mapped from the body, so the route decides which
        // builder is updated.
        tb.Id = tableBuilderId;
        int id = await _tableBuilderManager.UpdateAsync(principalities, tb).ConfigureAwait(false);

        return Ok(id);
    }

    [HttpDelete("{tableBuilderId:int}")]
    public async Task<IActionResult> DeleteAsync(int tableBuilderId)
    {
        var principalities = _userPrincipalityFactory.GetPrincipalities();
        bool success = await _tableBuilderManager.DeleteAsync(principalities, tableBuilderId).ConfigureAwait(false);

        // Any false result from the manager is reported as 401, whatever the reason it declined.
        if (success) return Ok();

        return Unauthorized();
    }

    [HttpGet("{tableBuilderId:int}/selectedcolumns/{objectId:int}")]
    public async Task<IActionResult> GetColumnsAsync(int tableBuilderId, int objectId)
    {
        var cols = await _tableBuilderManager.GetColumnsAsync(tableBuilderId, objectId).ConfigureAwait(false);
        return Ok(_mapper.Map<IEnumerable<SelectedColumnResponse>>(cols));
    }

    [HttpPost("{objectType:int}/validatename")]
    public async Task<IActionResult> ValidateExistenceByNameAsync(ObjectType objectType, [FromBody] ValidateObjectRequest request)
    {
        // The lookup is by object type and name. A match is reported with its id and IsDeleted
        // always false.
        var tb = await _tableBuilderManager.GetByNameAsync(objectType, request.Name).ConfigureAwait(false);

        var response = tb is null
            ? new ObjectExistsResponse { Exists = false }
            : new ObjectExistsResponse { Exists = true, ExistingObjectId = tb.Id, IsDeleted = false };

        return Ok(response);
    }

    /// <summary>
    /// The route lists tableBuilderId before objectId, unlike the method signature. Binding is by
    /// name, so the order does not matter. startRow and maxRows are passed through unchanged for
    /// paging.
    /// </summary>
    [HttpGet("{tableBuilderId:int}/{objectId:long}/{startRow:long}/{maxRows:long}")]
    public async Task<IActionResult> GetTableDataAsync(long objectId, int tableBuilderId, long startRow, long maxRows,
        [FromQuery] int? summaryId, [FromQuery] int? interimId)
    {
        var response = new GetDataResponse();

        // Rows from the manager are appended to the response's Data collection rather than
        // assigned to it.
        response.Data.AddRange(await _tableBuilderManager.GetDataAsync(objectId, tableBuilderId, startRow, maxRows, summaryId, interimId).ConfigureAwait(false));

        return Ok(response);
    }

    [HttpGet("exports/{exportId:int}/{rootObjectId:long}/{objectType:int}/{objectId:long}")]
    public async Task<IActionResult> ExportDataAsync(int exportId, long rootObjectId, long objectId, ObjectType objectType,
        [FromQuery] FormatType format = FormatType.Excel,
        [FromQuery] int? summaryId = null, [FromQuery] int? interimId = null)
    {
        var principalities = _userPrincipalityFactory.GetPrincipalities();
        // The live HTTP Response is handed to the export manager, which produces the action
        // result. When the query omits format, Excel is used.
        var response = await _exportResponseManager.ExportAsync(Response, exportId, format, objectType, objectId, summaryId, interimId, rootObjectId, principalities).ConfigureAwait(false);
        return response;
    }

    /// <summary>
    /// Authorization is declared on the dashboard named by the dashboardId route value, in Edit
    /// mode.
    /// </summary>
    [ObjectAuthorize(GatewayObjectType.Dashboard, "dashboardId", Mode = PermissionType.Edit)]
    [HttpPost("widgets/{dashboardId:int}")]
    public async Task<IActionResult> AddToDashboardAsync(int dashboardId, int databaseId, [FromBody] AddTableWidgetRequest request)
    {
        // The dashboard widget is created with IsSetup true and no settings. The table-specific
        // ids go into a separate TableBuilderWidget, and the manager receives both. The response
        // is the id of the widget the manager returns.
        var dashBoardWidget = new BOL.Domain.Dashboards.DashboardWidget
        {
            IsSetup = true,
            WidgetType = BOL.Domain.Enums.Dashboards.WidgetType.Table,
            Settings = null,
            Title = request.Name,
            DashboardId = dashboardId,
            DatabaseId = databaseId
        };
        var tableBuilderWidget = new BOL.Domain.TableBuilders.TableBuilderWidget()
        {
            TableBuilderId = request.TableBuilderId,
            SummaryTableBuilderId = request.SummaryTableBuilderId,
            InterimTableBuilderId = request.InterimTableBuilderId,
            ObjectId = request.ObjectId,
            RootObjectId = request.RootObjectId,
            ObjectType = request.ObjectType,
        };
        var widget = await _tableBuilderManager.AddWidgetAsync(dashBoardWidget, tableBuilderWidget).ConfigureAwait(false);
        return Ok(widget.Id);
    }

    [HttpGet("{tableBuilderId:int}/validatedelete")]
    public async Task<IActionResult> ValidateDeleteAsync(int tableBuilderId, int databaseId)
    {
        // Only each result's Error text is returned. When the manager reports no errors, the
        // response is an empty array.
        var errors = await _tableBuilderManager.ValidateDeleteAsync(tableBuilderId, databaseId).ConfigureAwait(false);

        return Ok(errors.Select(x => x.Error));
    }
}
