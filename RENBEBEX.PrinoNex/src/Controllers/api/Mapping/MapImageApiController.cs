/*
 * Returns picture layers for a selection, building an IPictureLayerRepository for the route's
 * databaseId through an injected factory. Each action calls the factory once and makes one
 * repository call. Every action requires ObjectAuthorize on the selection. The two list actions
 * accept the Mapping or Dashboards feature, while fetching a single image requires Mapping.
 */
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;
using System;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Mapping;

namespace RENBEBEX.PrinoNex.Controllers.api.Mapping
{
    [Route("api/{databaseId:int}/MapImage")]
    [ApiController]
    [UnchangedCase]
    public class MapImageApiController : ControllerBase
    {
        /// <summary>
        /// The factory takes a database id, so each request gets a repository for the database in
        /// its route instead of one fixed repository.
        /// </summary>
        private readonly Func<int, IPictureLayerRepository> _pictureLayerRepositoryFactory;

        public MapImageApiController(Func<int, IPictureLayerRepository> pictureLayerRepositoryFactory)
        {
            _pictureLayerRepositoryFactory = pictureLayerRepositoryFactory;
        }

        [Route("GetUnselectedImages/{selectionId:int}")]
        [HttpGet]
        [ResponseCache(Duration = 0, NoStore = true)]
        [FeatureAuthorize(FeatureCode.Mapping, FeatureCode.Dashboards, Condition = BooleanCondition.Any)]
        [ObjectAuthorize(ObjectType.Selection, "selectionId")]
        public IActionResult GetUnselectedImages(int selectionId, int databaseId)
        {
            var pictureLayerRepository = _pictureLayerRepositoryFactory(databaseId);
            // Returns the picture layers not in the given selection, the complement of
            // GetSeletedImages.
            return Ok(pictureLayerRepository.GetPictureLayersNotInSelection(selectionId));
        }

        [Route("GetSelectedImages/{selectionId:int}")]
        [HttpGet]
        [FeatureAuthorize(FeatureCode.Mapping, FeatureCode.Dashboards, Condition = BooleanCondition.Any)]
        [ObjectAuthorize(ObjectType.Selection, "selectionId")]
        public IActionResult GetSeletedImages(int selectionId, int databaseId)
        {
            var pictureLayerRepository = _pictureLayerRepositoryFactory(databaseId);
            return Ok(pictureLayerRepository.GetPictureLayersInSelection(selectionId));
        }

        [Route("GetImage/{selectionId:int}/{pictureId:int}")]
        [HttpGet]
        [FeatureAuthorize(FeatureCode.Mapping)]
        [ObjectAuthorize(ObjectType.Selection, "selectionId")]
        public IActionResult GetImage(int databaseId, int selectionId, int pictureId)
        {
            var pictureLayerRepository = _pictureLayerRepositoryFactory(databaseId);
            // The picture is looked up by both selectionId and pictureId.
            return Ok(pictureLayerRepository.Get(selectionId, pictureId));
        }
    }
}
