/*
 * Provides map actions for a selection. One downloads the selection's map as a KML file, and the
 * other saves map settings as a new Mapping widget on a dashboard. Every action needs the map
 * viewing feature and selection access, and adding a widget also needs edit permission on the
 * target dashboard.
 */
using System.Text;
using RENBEBEX.BOL.Domain.Dashboards;
using RENBEBEX.BOL.Domain.Enums.Dashboards;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.Dashboards;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Mapping;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Dashboards;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.StaticFiles;
using Newtonsoft.Json;

namespace RENBEBEX.PrinoNex.Controllers.api.Selections
{
    [FeatureAuthorize(FeatureCode.CanViewMap)]
    [ObjectAuthorize(ObjectType.Selection)]
    [Route("api/{databaseId:int}/selections/{selectionId:int}/map")]
    [ApiController]
    public class SelectionMapApiController : ControllerBase
    {
        #region private variables and constructor

        private readonly IMapRepository _mapRepository;
        private readonly IDashboardManager _dashboardManager;

        public SelectionMapApiController(IMapRepository mapRepository, IDashboardManager dashboardManager)
        {
            _mapRepository = mapRepository;
            _dashboardManager = dashboardManager;
        }
        #endregion

        [HttpGet]
        [Route("kml")]
        public IActionResult DownloadKml(int selectionId)
        {
            // A null or empty KML string means there is nothing to download, so the action answers
            // 204 instead of sending a file.
            var kmlString = _mapRepository.KmlString(selectionId);
            if (!String.IsNullOrEmpty(kmlString))
            {
                var provider = new FileExtensionContentTypeProvider();
                // The content type is looked up from the .kml extension of the fixed download
                // name. If the provider has no mapping for it, application/octet-stream is used.
                if (!provider.TryGetContentType("googleearthkmlfile.kml", out string? contentType))
                {
                    contentType = "application/octet-stream";
                }

                // Encoding.ASCII turns any character outside ASCII into '?', so the file holds
                // only ASCII text.
                var contents = Encoding.ASCII.GetBytes(kmlString);
                return File(contents, contentType, "googleearthkmlfile.kml");
            }
            return StatusCode(StatusCodes.Status204NoContent);

        }
        #region map related dashboard widgets

        [HttpPost]
        [ObjectAuthorize(GatewayObjectType.Dashboard, "dashboardId", Mode = PermissionType.Edit)]
        [Route("widgets/{dashboardId:int}")]
        public async Task<IActionResult> AddToDashboardAsync(int dashboardId, int databaseId, [FromBody] WidgetSettingsRequest request)
        {
            // The settings are stored as a JSON string serialized by Newtonsoft. The widget is
            // created already marked as set up and typed as Mapping.
            var dashboardWidget = new DashboardWidget
            {
                Settings = JsonConvert.SerializeObject(request.Settings),
                IsSetup = true,
                WidgetType = WidgetType.Mapping,
                Title = request.Title,
                DashboardId = dashboardId,
                DatabaseId = databaseId
            };
            // The widget returned by the manager replaces the local one, and only its Id is sent
            // back.
            dashboardWidget = await _dashboardManager.AddWidgetAsync(dashboardWidget)
                .ConfigureAwait(false);
            return Ok(dashboardWidget.Id);
        }
        #endregion
    }
}
