using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;
using System;

namespace RENBEBEX.PrinoNex.Controllers.api
{
    /// <summary>
    /// This api controller allows integration with the selection map feature, specifically picture layers
    /// it provides the utilities to get a list of picture layers and their details.
    /// The parent route is the databaseId, and not specifying this in the client code will cause a 404
    /// </summary>
    [Route("api/{databaseId:int}/MapImage")]
    [ApiController]
    [UnchangedCase]
    // ReSharper disable once InconsistentNaming
    public class MapImageApiController : ControllerBase
    {
        private readonly Func<int, IPictureLayerRepository> _pictureLayerRepositoryFactory;

        public MapImageApiController(Func<int, IPictureLayerRepository> pictureLayerRepositoryFactory)
        {
            _pictureLayerRepositoryFactory = pictureLayerRepositoryFactory;
        }

        /// <summary>
        /// The list returned from this will contain image details not added to the selection map
        /// </summary>
        /// <param name="selectionId"></param>
        /// <param name="databaseId"></param>
        [Route("GetUnselectedImages/{selectionId:int}")]
        [HttpGet]
        [ResponseCache(Duration = 0, NoStore = true)]
        [FeatureAuthorize(FeatureCode.ProductMappingExplorer, FeatureCode.Selections, Condition = BooleanCondition.And)]
        [ObjectAuthorize(ObjectType.Selection, "selectionId")] 
        public IActionResult GetUnselectedImages(int selectionId, int databaseId)
        {
            var pictureLayerRepository = _pictureLayerRepositoryFactory(databaseId);
            return Ok(pictureLayerRepository.GetPictureLayersNotInSelection(selectionId));
        }

        /// <summary>
        /// The list returned will contain image details added the selection map
        /// </summary>
        /// <param name="selectionId"></param>
        /// <param name="databaseId"></param>
        [Route("GetSelectedImages/{selectionId:int}")]
        [HttpGet]
        [FeatureAuthorize(FeatureCode.ProductMappingExplorer, FeatureCode.Selections, Condition = BooleanCondition.And)]
        [ObjectAuthorize(ObjectType.Selection, "selectionId")]
        public IActionResult GetSeletedImages(int selectionId, int databaseId)
        {
            var pictureLayerRepository = _pictureLayerRepositoryFactory(databaseId);
            return Ok(pictureLayerRepository.GetPictureLayersInSelection(selectionId));
        }

        /// <summary>
        /// Just gets the image details
        /// </summary>
        /// <param name="selectionId"></param>
        /// <param name="pictureId"></param>
        /// <param name="databaseId"></param>
        [Route("GetImage/{selectionId:int}/{pictureId:int}")]
        [HttpGet]
        [FeatureAuthorize(FeatureCode.ProductMappingExplorer)]
        [ObjectAuthorize(ObjectType.Selection, "selectionId")]
        public IActionResult GetImage(int databaseId, int selectionId, int pictureId)
        {
            var pictureLayerRepository = _pictureLayerRepositoryFactory(databaseId);
            return Ok(pictureLayerRepository.Get(selectionId, pictureId));
        }
    }
}
