/*
 * Serves map settings and map pin data for one database. The class-level FeatureAuthorize with
 * Condition Any admits a caller who holds either the Mapping or the Dashboards feature. The layer
 * configuration joins satellite layer switches from the gateway options with two per-user feature
 * checks. The coordinate data for a selection joins sample point and data point pins from
 * IMapPinManager with the trend flag from the mapping options, behind an ObjectAuthorize check on
 * the selection.
 */
using System.Threading.Tasks;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Managers.Mapping;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Options;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Options;
using RENBEBEX.PrinoNex.Models.Responses.Mapping;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Mapping
{
    [Route("api/{databaseId:int}/map")]
    [FeatureAuthorize(FeatureCode.Mapping, FeatureCode.Dashboards, Condition = BooleanCondition.Any)]
    [ApiController]
    public class MapApiController : ControllerBase
    {
        private readonly IMapPinManager _mapPinManager;
        private readonly IMappingOptionsRepository _mappingOptionsRepository;
        private readonly IFeatureCheckManager _featureCheckManager;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly IGatewayOptionsRepository _gatewayOptionsRepository;

        public MapApiController(IMapPinManager mapPinManager, IMappingOptionsRepository mappingOptionsRepository, IFeatureCheckManager featureCheckManager,
                                IUserPrincipalityFactory userPrincipalityFactory, IGatewayOptionsRepository gatewayOptionsRepository)
        {
            _mapPinManager = mapPinManager;
            _mappingOptionsRepository = mappingOptionsRepository;
            _featureCheckManager = featureCheckManager;
            _userPrincipalityFactory = userPrincipalityFactory;
            _gatewayOptionsRepository = gatewayOptionsRepository;
        }

        [HttpGet("layerconfiguration")]
        public async Task<IActionResult> GetLayerConfigurationAsync()
        {
            // The principalities feed both feature checks for Graphing and Dashboards.
            var userPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            // A null layer state from the gateway options counts as off through ?? false, so an
            // unset HERE or Sentinel setting gives false; the Sentinel layer list is passed on as
            // returned.
            var mapLayerSettings = new MapConfigurationSettings
            {                                        
                HERESatelliteOn = _gatewayOptionsRepository.GetHERESatelliteLayerState() ?? false,
                SentinelSatelliteOn = _gatewayOptionsRepository.GetSentinelSatelliteLayerState() ?? false,
                SentinelSatelliteLayers = _gatewayOptionsRepository.GetSentinelSatelliteLayers(),
                HasGraphing = await _featureCheckManager.HasAccessAsync(userPrincipalities, FeatureCode.Graphing).ConfigureAwait(false),
                HasDashboard = await _featureCheckManager.HasAccessAsync(userPrincipalities, FeatureCode.Dashboards).ConfigureAwait(false),
            };

            return Ok(mapLayerSettings);
        }

        /// <summary>
        /// ObjectAuthorize checks the selection named by the selectionId route value before the
        /// action runs.
        /// </summary>
        [HttpGet("coordinates/{selectionId:int}")]
        [ObjectAuthorize(ObjectType.Selection, "selectionId")]
        public async Task<IActionResult> GetCoordinatesAsync(int selectionId, int databaseId)
        {
            // The options are read first but used only to set ShowTrend after the pins are loaded.
            var mappingOptions = await _mappingOptionsRepository.GetAsync().ConfigureAwait(false);

            // Sample point data is awaited while data point data comes from a synchronous call;
            // both are keyed by the same selectionId and databaseId.
            var mapCoordinateData = new Models.Responses.Mapping.MapCoordinateDataResponse
            {
                SamplePointData = await _mapPinManager.GetSamplePointDataAsync(selectionId, databaseId).ConfigureAwait(false),
                DataPointData = _mapPinManager.GetDataPointData(selectionId, databaseId)
            };
            // ShowTrend copies ShowMapTableTrendIndicator, so the table trend indicator follows
            // that option.
            mapCoordinateData.ShowTrend = mappingOptions.ShowMapTableTrendIndicator;
            return Ok(mapCoordinateData);
        }
    }
}
