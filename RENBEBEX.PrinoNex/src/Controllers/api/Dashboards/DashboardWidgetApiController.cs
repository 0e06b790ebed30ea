/*
 * Exposes HTTP endpoints, nested under a dashboard route, that delete, add, read and save the
 * settings of that dashboard's widgets. Class attributes gate every call by feature and by access
 * to the dashboard named in the route. The handlers load widgets through the dashboard manager,
 * answer 404 when a found widget belongs to another dashboard, and convert between request, domain
 * and response models with the mapper. Saving settings can update a widget in place, copy it to
 * another dashboard the caller may edit, store secondary-axis settings for data widgets, and then
 * delete the original.
 */
using RENBEBEX.BOL.Domain.Enums.Dashboards;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers;
using RENBEBEX.BOL.Interfaces.Managers.Dashboards;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Dashboards;
using RENBEBEX.PrinoNex.Models.Responses.Dashboards;

namespace RENBEBEX.PrinoNex.Controllers.api.Dashboards;

/// <summary>
/// Object authorization reads the "dashboardId" route value, so every action here is checked
/// against the dashboard in the URL.
/// </summary>
[ApiController]
[FeatureAuthorize(FeatureCode.CRT_Modules)]
[ObjectAuthorize(GatewayObjectType.Dashboard, "dashboardId", RedirectPath = "/NoAccess")]
[Route("api/dashboards/{dashboardId:int}/widgets")]
public class DashboardWidgetApiController : ControllerBase
{
    private readonly IDashboardManager _dashboardManager;
    private readonly IMapper           _mapper;
    private readonly IUserPrincipalityFactory _userPrincipalityFactory;
    private readonly IDashboardPermissionManager _dashboardPermissionManager;

    public DashboardWidgetApiController(
        IDashboardManager dashboardManager,
        IMapper           mapper,
        IUserPrincipalityFactory userPrincipalityFactory,
        IDashboardPermissionManager dashboardPermissionManager)
    {
        _dashboardManager   = dashboardManager;
        _mapper             = mapper;
        _userPrincipalityFactory = userPrincipalityFactory;
        _dashboardPermissionManager = dashboardPermissionManager;
    }

    [HttpDelete("{widgetId:int}")]
    public async Task<IActionResult> DeleteAsync(int dashboardId, int widgetId)
    {
        var widget = await _dashboardManager.GetWidgetAsync(widgetId).ConfigureAwait(false);

        // A 404 is returned only for a widget that exists and belongs to another dashboard.
        if (widget is not null && widget.DashboardId != dashboardId)
            return NotFound();

        await _dashboardManager.DeleteAsync(dashboardId, widgetId).ConfigureAwait(false);

        return Ok();
    }

    [HttpPost("")]
    public async Task<IActionResult> AddAsync(int dashboardId, [FromBody] WidgetType widgetType)
    {
        // The current user's principalities go to the manager together with the widget type.
        var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

        var widget = await _dashboardManager.AddWidgetAsync(dashboardId, widgetType, userPrincipalities).ConfigureAwait(false);

        return Ok(_mapper.Map<WidgetResponse>(widget));
    }

    [HttpGet("{widgetId:int}/settings")]
    public async Task<IActionResult> GetSettingsAsync(int widgetId)
    {
        var widget = await _dashboardManager.GetWidgetAsync(widgetId).ConfigureAwait(false);

        if (widget is not null && !IsRouteDashboard(widget.DashboardId))
            return NotFound();

        return Ok(_mapper.Map<WidgetSettingsResponse>(widget));
    }

    /// <summary>
    /// Returns false when the route value is missing or not numeric. For example, with route "12",
    /// a widget on dashboard 12 passes, while one on dashboard 7 fails and gets a 404.
    /// </summary>
    private bool IsRouteDashboard(int dashboardId) =>
        int.TryParse(RouteData.Values["dashboardId"]?.ToString(), out var routeDashboardId) && routeDashboardId == dashboardId;

    [HttpPost("{widgetId:int}/settings")]
    public async Task<IActionResult> SaveSettingsAsync(int widgetId, WidgetSettingsRequest request)
    {
        var widget = await _dashboardManager.GetWidgetAsync(widgetId).ConfigureAwait(false);

        if (widget is not null && !IsRouteDashboard(widget.DashboardId))
            return NotFound();

        // Copying to another dashboard requires edit rights there, and the 403 is returned before
        // anything is written.
        if (request.DashboardId != null && !await _dashboardPermissionManager.CanEditAsync(_userPrincipalityFactory.GetPrincipalities(), request.DashboardId.Value).ConfigureAwait(false))
            return Forbid();

        widget = _mapper.Map(request, widget);

        // Stays 0 when the widget is neither updated nor copied. For example, RemoveAfter true
        // with no target dashboard returns Ok(0).
        var id = 0;

        // The in-place update runs only when RemoveAfter is null or false.
        if (request.RemoveAfter is null or false)
            id = await _dashboardManager.UpdateAsync(widget).ConfigureAwait(false);

        if (request.DashboardId != null)
        {
            widget.DashboardId = request.DashboardId.Value;
            // Resetting Id to 0 makes AddWidgetAsync store a new record, and that new id replaces
            // any id from the update.
            widget.Id = 0;
            var newWidget = await _dashboardManager.AddWidgetAsync(widget).ConfigureAwait(false);
            id = newWidget.Id;
        }

        // Secondary-axis settings apply only to widgets with both DataWidgetId and DatabaseId and
        // a settings dictionary in the request.
        if (widget is { DataWidgetId: not null, DatabaseId: not null } && request.Settings is not null)
        {
            var lineSettings = await _dashboardManager.GetSecondarySettingsAsync(widget.DatabaseId.Value, widget.DataWidgetId.Value).ConfigureAwait(false);

            if (lineSettings != null)
            {
                // Each of the four keys is copied only when present, so an absent key leaves the
                // stored value unchanged.
                if (request.Settings.ContainsKey("SecondaryYAxisMin"))
                    lineSettings.SecondaryYAxisMin = (double?)request.Settings.GetValue("SecondaryYAxisMin");

                if (request.Settings.ContainsKey("SecondaryYAxisMax"))
                    lineSettings.SecondaryYAxisMax = (double?)request.Settings.GetValue("SecondaryYAxisMax");

                if (request.Settings.ContainsKey("SecondaryYAxisLog"))
                    lineSettings.SecondaryYAxisLog = (bool?)request.Settings.GetValue("SecondaryYAxisLog");

                if (request.Settings.ContainsKey("SecondaryYAxisInvert"))
                    lineSettings.SecondaryYAxisInvert = (bool?)request.Settings.GetValue("SecondaryYAxisInvert");

                await _dashboardManager.SaveSecondarySettingsAsync(widget.DatabaseId.Value, widget.DataWidgetId.Value, lineSettings).ConfigureAwait(false);
            }
        }

        // Deletion comes last, after any update, copy or settings save has finished.
        if (request.RemoveAfter is true)
        {
            await _dashboardManager.DeleteAsync(widget.DashboardId, widgetId).ConfigureAwait(false);
        }

        return Ok(id);
    }
}
