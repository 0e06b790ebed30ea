using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Security;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Managers;
using RENBEBEX.PrinoNex.Models.Api.Request.Mapping;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api
{
    /// <summary>
    /// This api controller allows integration with the selection map feature
    /// it provides the utilities required to get mappable areas, adde and update mappable areas
    /// The parent route is the databaseId, and not specifying this in the client code will cause a 404 
    /// </summary>
    [Route("api/{databaseId:int}/maparea")]
    [ApiController]
    [UnchangedCase]
    public class MapAreaApiController : ControllerBase
    {
        /// <summary>
        /// used when a map area is not grouped
        /// </summary>
        public const int UnGroupedId = 0;

        private readonly IMapAreaRepository _mapAreaRepository;
        private readonly IMapper _mapper;
        private readonly IUserDefinedValueSaveManager _userDefinedValueSaveManager;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly IObjectAccessRepository _objectAccessRepository;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="mapAreaRepository"></param>
        /// <param name="mapper"></param>
        /// <param name="userDefinedValueSaveManager"></param>
        /// <param name="userPrincipalityFactory"></param>
        /// <param name="objectAccessRepository"></param>
        public MapAreaApiController(IMapAreaRepository mapAreaRepository, IMapper mapper, IUserDefinedValueSaveManager userDefinedValueSaveManager, IUserPrincipalityFactory userPrincipalityFactory, IObjectAccessRepository objectAccessRepository)
        {
            _mapAreaRepository = mapAreaRepository;
            _mapper = mapper;
            _userDefinedValueSaveManager = userDefinedValueSaveManager;
            _userPrincipalityFactory = userPrincipalityFactory;
            _objectAccessRepository = objectAccessRepository;
        }

        /// <summary>
        /// can be used with the map selection screens, specifically to get the locatiosn not added to the map
        /// </summary>
        /// <param name="selectionId"></param>
        [HttpGet]
        [Route("existingareas/selection/{selectionId:int}")]
        [FeatureAuthorize(FeatureCode.ProductMappingExplorer, FeatureCode.Selections, Condition = BooleanCondition.And)]
        [ObjectAuthorize(ObjectType.Selection, "selectionId")]
        public async Task<IActionResult> GetSelectionsNotOnMap(int selectionId)
        {
            var notInMap = await _mapAreaRepository.GetAreasNotAddedToMapAsync(selectionId).ConfigureAwait(false);
            return Ok(notInMap);
        }

        /// <summary>
        /// adds a map area to the map, depending on the MapArea type this will have different behaviours
        /// </summary>
        /// <param name="mapData"></param>
        [HttpPost]
        [Route("")]
        [FeatureAuthorize(FeatureCode.ProductMappingExplorer)]
        public async Task<IActionResult> Post([FromBody] MapAreaRequest mapData)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            if (!await _objectAccessRepository.CheckPermissionAsync(principalities, ObjectType.Selection, mapData.SelectionId).ConfigureAwait(false))
            {
                return Unauthorized();
            }

            var location = _mapper.Map<BOL.Domain.Mapping.MapArea>(mapData);
            location.OwnerId = principalities.GetDesktopUserId();

            // AA-1271
            if (location.UserDefinedFieldGroupId == UnGroupedId)
            {
                location.UserDefinedFieldGroupId = null;
            }
            
            var savedAreaId = await _mapAreaRepository.SaveAreaAsync(location).ConfigureAwait(false);
            if (savedAreaId != null && await _mapAreaRepository.AddToAreaSelectionAsync(savedAreaId.Value, mapData.SelectionId).ConfigureAwait(false))
            {
                // AA-1208: the user defined fields may have already been saved so we need to tell the client
                // that they have already been saved - if not then we need to save the user defined field information
                // for them
                if (mapData.UserDefinedFields != null)
                {
                    await _userDefinedValueSaveManager.UpdateAsync(savedAreaId.Value, mapData.UserDefinedFields).ConfigureAwait(false);
                }
            
                return Ok(savedAreaId.Value);
            }


            return BadRequest();
        }

        /// <summary>
        /// updates a map area
        /// </summary>
        /// <param name="id"></param>
        /// <param name="mapData"></param>
        [HttpPut]
        [Route("{id:int}")]
        [FeatureAuthorize(FeatureCode.ProductMappingExplorer)]
        public async Task<IActionResult> Put(int id, [FromBody] MapAreaRequest mapData)
        {
            var locationData = await _mapAreaRepository.GetAreaByIdAsync(id).ConfigureAwait(false);
            if (locationData == null)
            {
                return BadRequest();
            }

            _mapper.Map(mapData, locationData);

            // AA-1271
            if (locationData.UserDefinedFieldGroupId == UnGroupedId)
            {
                locationData.UserDefinedFieldGroupId = null;
            }

            await _mapAreaRepository.UpdateMapAreaAsync(locationData).ConfigureAwait(false);

            if (mapData.UserDefinedFields != null)
            {
                await _userDefinedValueSaveManager.UpdateAsync(id, mapData.UserDefinedFields).ConfigureAwait(false);
            }

            return Ok(id);
        }
    }
}
