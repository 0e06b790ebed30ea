/*
 * Adds, updates, removes and places picture layers for one selection through
 * IMapPictureLayerRepository. The class-level attributes require the Mapping feature and an
 * ObjectAuthorize check on the selectionId route segment for every action. Add and update map the
 * PictureLayerRequest body to a domain PictureLayer; add also passes the desktop user id taken
 * from the caller's principalities, while update does not. Delete and add-to-map name the picture
 * by a display string sent as the raw request body.
 */
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Mapping;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Mapping;
using RENBEBEX.PrinoNex.Models.Requests.Mapping;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Mapping
{
    /// <summary>
    /// Both ids in this route bind to action parameters by name, so selectionId reaches every
    /// action from the path.
    /// </summary>
    [Route("api/{databaseId:int}/selection/{selectionId:int}/map/picturelayer")]
    [FeatureAuthorize(FeatureCode.Mapping)]
    [ObjectAuthorize(ObjectType.Selection, "selectionId")]
    [ApiController]
    [UnchangedCase]
    public class MapPictureLayerApiController : ControllerBase
    {
        private readonly IMapPictureLayerRepository _mapPictureLayerRepository;
        private readonly IMapper _mapper;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        public MapPictureLayerApiController(IMapPictureLayerRepository mapPictureLayerRepository, IMapper mapper, IUserPrincipalityFactory userPrincipalityFactory)
        {
            _mapPictureLayerRepository = mapPictureLayerRepository;
            _mapper = mapper;
            _userPrincipalityFactory = userPrincipalityFactory;
        }

        [HttpPost]
        [Route("")]
        public async Task<IActionResult> AddAsync(int selectionId, [FromBody] PictureLayerRequest imageDetails)
        {
            var pictureLayer = _mapper.Map<PictureLayer>(imageDetails);
            var UserPrincipalities = _userPrincipalityFactory.GetPrincipalities();
            // The desktop user id comes from the principalities; the int the repository returns
            // goes back to the client.
            int bGroupId = await _mapPictureLayerRepository.AddPictureLayerAsync(UserPrincipalities.GetDesktopUserId(), selectionId, pictureLayer)
                                                     .ConfigureAwait(false);
            return Ok(bGroupId);
        }

        [HttpPut]
        [Route("")]
        public async Task<IActionResult> UpdateAsync(int selectionId, [FromBody] PictureLayerRequest imageDetails)
        {
            var pictureLayer = _mapper.Map<PictureLayer>(imageDetails);
            // Update passes no user id, only the selection and the mapped layer.
            int bGroupId = await _mapPictureLayerRepository.UpdatePictureLayerAsync(selectionId, pictureLayer).ConfigureAwait(false);
             return Ok(bGroupId);
        }

        [HttpDelete]
        [Route("")]
        public async Task<IActionResult> DeleteFromSelectionAsync(int selectionId, [FromBody] string sFileDisplay)
        {
            await _mapPictureLayerRepository.DeletePictureLayerFromSelectionAsync(selectionId, sFileDisplay).ConfigureAwait(false);
            return Ok();
        }


        [HttpPost]
        [Route("addtomap")]
        public async Task<IActionResult> AddToMapAsync(int selectionId, [FromBody] string sFileDisplay)
        {
            // Returns the int the repository gives for placing the picture on the map.
            int bGroupId = await _mapPictureLayerRepository.AddPictureToMapAsync(selectionId, sFileDisplay).ConfigureAwait(false);
            return Ok(bGroupId);
        }
    }
}
