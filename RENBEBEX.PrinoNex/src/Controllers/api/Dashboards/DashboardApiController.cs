/*
 * Serves the dashboard HTTP API under api/dashboards. The class attribute applies a feature check
 * to every action, and actions with a dashboardId in the route add a per-dashboard authorization
 * check. Most actions first get the caller's principalities from the factory and hand them to the
 * dashboard manager, which loads, saves and deletes; the controller only maps requests and results
 * with the mapper. GetNameAsync works differently, looking a widget and its dashboard up directly
 * through repositories filtered by the current database id from settings. The default dashboard
 * choice lives in the user's personal settings, which are read, changed and written back.
 */
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.BOL.Domain.Enums.Dashboards;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using ISettings = RENBEBEX.BOL.Interfaces.ISettings;
using RENBEBEX.BOL.Interfaces.Managers.Dashboards;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Managers.Users;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Dashboards;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Dashboards;
using RENBEBEX.PrinoNex.Models.Requests.Objects;
using RENBEBEX.PrinoNex.Models.Responses.Dashboards;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Controllers.api.Dashboards;

[ApiController]
[FeatureAuthorize(FeatureCode.CRT_Modules)]
[Route("api/dashboards")]
public class DashboardApiController : ControllerBase
{
    private readonly ISaveEntity<DashboardWidget>? _saveDashboardWidget;
    private readonly IGetEntity<int, BOL.ClientData.Dashboards.WidgetType>?  _getWidgetType;
    private readonly IGatewayDashboardRepository   _legacyDashboardRepository;
    private readonly IDashboardRepository          _dashboardRepository;
    private readonly IUserPrincipalityFactory      _userPrincipalityFactory;
    private readonly IDashboardWidgetRepository      _dashboardWidgetRepository;
    private readonly ISettings                       _settings;
    private readonly IMapper                       _mapper;
    private readonly IDashboardManager              _dashboardManager;
    private readonly IUserPersonalSettingsManager  _userPersonalSettingsManager;

    public DashboardApiController(
        ISaveEntity<DashboardWidget>? saveDashboardWidget,
        IGetEntity<int, BOL.ClientData.Dashboards.WidgetType>?  getWidgetType,
        IGatewayDashboardRepository   legacyDashboardRepository,
        IDashboardRepository          dashboardRepository,
        IUserPrincipalityFactory      userPrincipalityFactory,
        IDashboardWidgetRepository      dashboardWidgetRepository,
        ISettings                       settings,
        IMapper                       mapper,
        IDashboardManager             dashboardManager,
        IUserPersonalSettingsManager  userPersonalSettingsManager)
    {
        _saveDashboardWidget       = saveDashboardWidget;
        _legacyDashboardRepository = legacyDashboardRepository;
        _getWidgetType             = getWidgetType;
        _dashboardRepository       = dashboardRepository;
        _userPrincipalityFactory   = userPrincipalityFactory;
        _dashboardWidgetRepository = dashboardWidgetRepository;
        _settings                 = settings;
        _mapper                   = mapper;
        _dashboardManager         = dashboardManager;
        _userPersonalSettingsManager = userPersonalSettingsManager;
    }

    [HttpGet]
    [Route("widget/{dataWidgetId:int}/name")]
    public async Task<IActionResult> GetNameAsync(int dataWidgetId)
    {
        // Stays empty when the id is zero or negative, no widget matches, or no dashboard matches,
        // so the caller gets an empty string rather than an error in all three cases.
        var name = string.Empty;

        if (dataWidgetId > 0)
        {
            var widgets = _dashboardWidgetRepository.GetAll();
            // The match needs both the widget id and the current database id, so a widget with the
            // same DataWidgetId in another database is ignored.
            var widget  = widgets.FirstOrDefault(x => x.DataWidgetId == dataWidgetId && x.DatabaseId == _settings.CurrentDatabaseID);

            if (widget is not null)
            {
                var dashboards = await _dashboardRepository.GetAllDashboardsAsync(true).ConfigureAwait(false);
                // The result is read through Key and Value without a null check, so the key
                // comparison below is what separates a real match from an empty default.
                var dashboard  = dashboards.FirstOrDefault(x => x.Key == widget.DashboardId);

                if (dashboard.Key == widget.DashboardId)
                    name = dashboard.Value;
            }
        }
        return Ok(name);
    }

    [HttpGet("widgettypes")]
    public async Task<IActionResult> GetWidgetTypesAsync()
    {
        // The manager gets the caller's principalities and decides which widget types are returned
        // to them.
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();
        var widgetTypes        = await _dashboardManager.GetWidgetTypesAsync(userPrincipalities).ConfigureAwait(false);

        return Ok(widgetTypes);
    }

    [HttpPost("")]
    public async Task<IActionResult> AddAsync([FromBody] AddDashboardRequest request)
    {
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

        // Only the name from the request reaches the manager, and whatever it returns is sent back
        // unchanged.
        var result = await _dashboardManager.AddAsync(userPrincipalities, request.Name).ConfigureAwait(false);

        return Ok(result);
    }

    [HttpPost("{dashboardId:int}/saveasdefault")]
    [ObjectAuthorize(GatewayObjectType.Dashboard, "dashboardId", RedirectPath = "/NoAccess", Mode = PermissionType.Edit)]
    public async Task<IActionResult> SaveAsDefaultAsync(int dashboardId)
    {
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

        // Read-modify-write: the full personal settings are loaded and only DefaultDashboardId is
        // changed, so the other settings are written back as they were. The same update parameters
        // are used for the read and the write.
        var userPersonalSettings = await _userPersonalSettingsManager.GetAsync(userPrincipalities.GetUpdateParameters()).ConfigureAwait(false);

        userPersonalSettings.DefaultDashboardId = dashboardId;

        await _userPersonalSettingsManager.UpdateAsync(userPersonalSettings, userPrincipalities.GetUpdateParameters()).ConfigureAwait(false);

        return Ok();
    }

    [HttpPost("validate")]
    public async Task<IActionResult> ValidateNameAsync([FromBody] ValidateObjectRequest request)
    {
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

        // When no dashboard with the name is found for the caller, Exists stays false and
        // ExistingObjectId keeps its default value.
        var objectExists = new ObjectExistsResponse();

        var existingObject = await _dashboardManager.GetByNameAsync(userPrincipalities, request.Name).ConfigureAwait(false);

        if (existingObject is not null)
        {
            objectExists.ExistingObjectId = existingObject.Id;
            objectExists.Exists = true;
        }

        return Ok(objectExists);
    }

    [HttpDelete("{dashboardId:int}")]
    [ObjectAuthorize(GatewayObjectType.Dashboard, "dashboardId", RedirectPath = "/NoAccess")]
    public async Task<IActionResult> DeleteAsync(int dashboardId)
    {
        // No principalities are passed here, so access control for the delete comes only from the
        // ObjectAuthorize attribute.
        await _dashboardManager.DeleteAsync(dashboardId).ConfigureAwait(false);

        return Ok();
    }

    [HttpPost("{dashboardId:int}/layout")]
    [ObjectAuthorize(GatewayObjectType.Dashboard, "dashboardId", RedirectPath = "/NoAccess")]
    public async Task<IActionResult> UpdateLayoutAsync(int dashboardId, [FromBody] SaveDashboardLayoutRequest saveRequest)
    {
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

        // The stored dashboard is loaded first so that only position and size change; all other
        // widget data comes from storage, not from the request.
        var dashboard = await _dashboardManager.GetAsync(userPrincipalities, dashboardId).ConfigureAwait(false);

        foreach (var request in saveRequest.Widgets)
        {
            // Request entries are matched to stored widgets by Id. For example, if the request has
            // ids 5 and 9 and the dashboard holds 5 and 7, then 5 is updated, 7 keeps its layout,
            // and 9 is skipped.
            var widget = dashboard.Widgets.FirstOrDefault(x => x.Id == request.Id);

            if (widget is not null)
            {
                widget.Column = request.Column;
                widget.Height = request.Height;
                widget.Row    = request.Row;
                widget.Width  = request.Width;
            }
        }

        // The whole dashboard, including any widgets that were not part of the request, is passed
        // back to the manager.
        await _dashboardManager.UpdateLayoutAsync(userPrincipalities, dashboard).ConfigureAwait(false);

        return Ok();
    }

    [HttpPost("{dashboardId:int}")]
    [ObjectAuthorize(GatewayObjectType.Dashboard, "dashboardId", RedirectPath = "/NoAccess")]
    public async Task<IActionResult> UpdateAsync(int dashboardId, [FromBody] UpdateDashboardRequest request)
    {
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

        var dashboard = _mapper.Map<Dashboard>(request);
        // The route id overrides any id mapped from the body, so the update targets the dashboard
        // that the attribute authorized.
        dashboard.Id = dashboardId;

        var result = await _dashboardManager.UpdateAsync(userPrincipalities, dashboard).ConfigureAwait(false);

        return Ok(result);
    }

    [HttpGet("")]
    public async Task<IActionResult> GetDashboardsForUserAsync()
    {
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

        var dashboards = await _dashboardManager.GetForUserAsync(userPrincipalities).ConfigureAwait(false);

        // The user's id is placed in the mapping options' Items under "UserId" so that the mapping
        // to id/name pairs can read it.
        return Ok(_mapper.Map<IEnumerable<KeyValuePair<int, string>>>(dashboards, opts =>
        {
            opts.Items["UserId"] = userPrincipalities.GetUserId();
        }));
    }

    [HttpGet("default")]
    public async Task<IActionResult> GetDefaultDashboardForUserAsync()
    {
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

        var dashboards = await _dashboardManager.GetForUserAsync(userPrincipalities).ConfigureAwait(false);

        // A dashboard flagged Default wins; otherwise the first in the manager's order is used.
        // NotFound is returned only when the user has no dashboards at all.
        var defaultDashboard = dashboards.FirstOrDefault(x => x.Default) ?? dashboards.FirstOrDefault();

        if (defaultDashboard is null)
            return NotFound();

        return Ok(defaultDashboard.Id);
    }

    [HttpGet("{dashboardId:int}")]
    [ObjectAuthorize(GatewayObjectType.Dashboard, "dashboardId", RedirectPath = "/NoAccess", Mode = PermissionType.Edit)]
    public async Task<IActionResult> GetDashboardAsync(int dashboardId)
    {
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

        var dashboard = await _dashboardManager.GetAsync(userPrincipalities, dashboardId).ConfigureAwait(false);

        return Ok(_mapper.Map<DashboardResponse>(dashboard));
    }
}
