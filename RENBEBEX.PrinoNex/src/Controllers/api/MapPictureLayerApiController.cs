using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Api.Request.Mapping;
using Microsoft.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace RENBEBEX.PrinoNex.Controllers.api
{
    /// <summary>
    /// This api controller allows integration with the selection map feature
    /// it provides the utilities required to add, update and remove picture layers
    /// The parent route is the databaseId and selectionId, and not specifying this in the client code will cause a 404 
    /// </summary>
    [Route("api/{databaseId:int}/selection/{selectionId:int}/map/picturelayer")]
    [FeatureAuthorize(FeatureCode.ProductMappingExplorer)]
    [ObjectAuthorize(ObjectType.Selection, "selectionId")]
    [ApiController]
    [UnchangedCase]
    public class MapPictureLayerApiController : ControllerBase
    {
        private readonly IMapPictureLayerRepository _mapPictureLayerRepository;
        private readonly IMapper _mapper;
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="mapPictureLayerRepository"></param>
        /// <param name="mapper"></param>
        /// <param name="userPrincipalityFactory"></param>
        public MapPictureLayerApiController(IMapPictureLayerRepository mapPictureLayerRepository, IMapper mapper, IUserPrincipalityFactory userPrincipalityFactory)
        {
            _mapPictureLayerRepository = mapPictureLayerRepository;
            _mapper = mapper;
            _userPrincipalityFactory = userPrincipalityFactory;
        }


        /// <summary>
        /// adds a picture layer to the map
        /// </summary>
        /// <param name="selectionId"></param>
        /// <param name="imageDetails"></param>
        /// <returns></returns>
        [HttpPost]
        [Route("")]
        public async Task<IActionResult> AddAsync(int selectionId, [FromBody]PictureLayerRequest imageDetails)
        {
            var pictureLayer = _mapper.Map<BOL.Domain.Mapping.PictureLayer>(imageDetails);
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            var newImage = await _mapPictureLayerRepository.AddPictureLayerAsync(principalities.GetDesktopUserId(), selectionId, pictureLayer).ConfigureAwait(false);
            return Ok(newImage);
        }

        /// <summary>
        /// updates a picture layer
        /// </summary>
        /// <param name="selectionId"></param>
        /// <param name="imageDetails"></param>
        [HttpPut]
        [Route("")]
        public async Task<IActionResult> UpdateAsync(int selectionId, [FromBody]PictureLayerRequest imageDetails)
        {
            var pictureLayer = _mapper.Map<BOL.Domain.Mapping.PictureLayer>(imageDetails);
            var updateId = await _mapPictureLayerRepository.UpdatePictureLayerAsync(selectionId, pictureLayer).ConfigureAwait(false);
            return Ok(updateId);
        }

        /// <summary>
        /// deletes a picture layer
        /// </summary>
        /// <param name="selectionId"></param>
        /// <param name="sFileDisplay"></param>
        [HttpDelete]
        [Route("")]
        public async Task<IActionResult> DeleteFromSelectionAsync(int selectionId, [FromBody] string sFileDisplay)
        {
            await _mapPictureLayerRepository.DeletePictureLayerFromSelectionAsync(selectionId, sFileDisplay).ConfigureAwait(false);
            return Ok();
        }

        /// <summary>
        /// adds a picture layer to the map
        /// </summary>
        /// <param name="selectionId"></param>
        /// <param name="sFileDisplay"></param>
        [HttpPost]
        [Route("addtomap")]
        public async Task<IActionResult> AddToMapAsync(int selectionId, [FromBody] string sFileDisplay)
        {
            var result = await _mapPictureLayerRepository.AddPictureToMapAsync(selectionId, sFileDisplay).ConfigureAwait(false);
            return Ok(result);
        }
    }
}
