/*
 * Serves the map-area endpoints under one database-scoped route: listing a selection's areas that
 * are not yet on the map, adding an area, and updating one. The GET returns the repository's areas
 * mapped to int and string key/value pairs. The POST checks the caller's access to the selection
 * in the body, maps the request to a MapArea owned by the caller's desktop user, saves it, links
 * it to that selection and then stores any user-defined field values under the new id. The PUT
 * loads the stored area, copies the request onto it, saves it and stores field values under the
 * route id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Managers.UserDefinedFields;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using RENBEBEX.PrinoNex.Models.Requests.Mapping;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Mapping;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Mapping;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Security;

namespace RENBEBEX.PrinoNex.Controllers.api.Mapping
{
    /// <summary>
    /// The databaseId segment must be an integer for any action here to match, though no action
    /// takes it as a parameter.
    /// </summary>
    [Route("api/{databaseId:int}/maparea")]
    [ApiController]
    public class MapAreaApiController : ControllerBase
    {
        /// <summary>
        /// Group id that the client sends for an area with no group; both write actions store it as
        /// null.
        /// </summary>
        public const int UnGroupedId = 0;
        
        private readonly IMapAreaRepository _mapAreaRepository;
        private readonly IMapper _mapper;
        private readonly IUserDefinedValueSaveManager _userDefinedValueSaveManager;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly IObjectAccessRepository _objectAccessRepository;

        public MapAreaApiController(IMapAreaRepository mapAreaRepository, IMapper mapper,
                                    IUserDefinedValueSaveManager userDefinedValueSaveManager, IUserPrincipalityFactory userPrincipalityFactory,
                                    IObjectAccessRepository objectAccessRepository)
        {
            _mapAreaRepository = mapAreaRepository;
            _mapper = mapper;
            _userDefinedValueSaveManager = userDefinedValueSaveManager;
            _userPrincipalityFactory = userPrincipalityFactory;
            _objectAccessRepository = objectAccessRepository;
        }

        /// <summary>
        /// Needs either the Mapping or the Dashboards feature (Any), plus object access to the
        /// selection named by the selectionId route value.
        /// </summary>
        [HttpGet]
        [Route("existingareas/selection/{selectionId:int}")]
        [FeatureAuthorize(FeatureCode.Mapping, FeatureCode.Dashboards, Condition = BooleanCondition.Any)]
        [ObjectAuthorize(ObjectType.Selection, "selectionId")]
        public async Task<IActionResult> GetSelectionsNotOnMapAsync(int selectionId)
        {
            var areas = await _mapAreaRepository.GetAreasNotAddedToMapAsync(selectionId).ConfigureAwait(false);

            // The response shape comes from the AutoMapper configuration for this mapping, not
            // from the repository's return type.
            return Ok(_mapper.Map<IEnumerable<KeyValuePair<int, string>>>(areas));
        }

        [HttpPost]
        [UnchangedCase]
        [Route("")]
        [FeatureAuthorize(FeatureCode.Mapping)]
        public async Task<IActionResult> PostAsync([FromBody] MapAreaRequest mapData)
        {
            var UserPrincipalities = _userPrincipalityFactory.GetPrincipalities();

            // The selection id arrives in the body, so access is checked here; without access the
            // request ends with 401 before anything is mapped or saved.
            if (!await _objectAccessRepository.CheckPermissionAsync(UserPrincipalities, ObjectType.Selection, mapData.SelectionId).ConfigureAwait(false))
            {
                return Unauthorized();
            }

            var mapArea = _mapper.Map<MapArea>(mapData);
            // Set after mapping, so the owner is the caller's desktop user id whatever the request
            // held.
            mapArea.OwnerId = UserPrincipalities.GetDesktopUserId();

            // For example, a request with group 0 is saved with a null group, while group 3 is
            // kept as 3.
            if (mapArea.UserDefinedFieldGroupId == 0) // Null value on database is 0.
                mapArea.UserDefinedFieldGroupId = null;

            // A null id from the save skips to the 400 at the end.
            var savedAreaId = await _mapAreaRepository.SaveAreaAsync(mapArea).ConfigureAwait(false);

            if (savedAreaId != null)
            {
                // Linking runs only after a successful save; when it returns false the response is
                // 400 and no user-defined values are written, though the area has already been
                // saved.
                var addedToSelection = await _mapAreaRepository.AddToAreaSelectionAsync(savedAreaId.Value, mapData.SelectionId).ConfigureAwait(false);
                if (addedToSelection)
                {
                    // A null field list leaves the stored values untouched; otherwise they are
                    // written against the new area id.
                    if (mapData.UserDefinedFields != null)
                    {
                        await _userDefinedValueSaveManager.UpdateAsync(savedAreaId.Value, mapData.UserDefinedFields)
                                                          .ConfigureAwait(false);
                    }

                    return Ok(savedAreaId.Value);
                }
            }

            return BadRequest();
        }

        [HttpPut]
        [UnchangedCase]
        [Route("{id:int}")]
        [FeatureAuthorize(FeatureCode.Mapping)]
        public async Task<IActionResult> PutAsync(int id, [FromBody] MapAreaRequest mapData)
        {
            // An unknown id gives 400, not 404.
            var map = await _mapAreaRepository.GetAreaByIdAsync(id).ConfigureAwait(false);

            if (map == null)
            {
                return BadRequest();
            }

            // Copies the request onto the loaded entity in place, so members the mapping does not
            // set keep their stored values.
            _mapper.Map(mapData, map);

            // Runs after the mapping, so a 0 that came from the request is turned into null, as in
            // the POST.
            if (map.UserDefinedFieldGroupId == 0) // Null value on database is 0.
                map.UserDefinedFieldGroupId = null;

            await _mapAreaRepository.UpdateMapAreaAsync(map).ConfigureAwait(false);

            if (mapData.UserDefinedFields != null)
            {
                // Values are keyed by the route id, not by anything in the body.
                await _userDefinedValueSaveManager.UpdateAsync(id, mapData.UserDefinedFields)
                                                  .ConfigureAwait(false);
            }

            return Ok(id);
        }
    }
}
