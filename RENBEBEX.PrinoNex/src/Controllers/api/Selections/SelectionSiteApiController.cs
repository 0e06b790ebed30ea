using System.Collections.Generic;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Sites;
using RENBEBEX.PrinoNex.Attributes;
using Microsoft.AspNetCore.Mvc;
using ObjectType = RENBEBEX.BOL.Domain.Enums.Objects.ObjectType;

namespace RENBEBEX.PrinoNex.Controllers.api.Selections
{
    /// <summary>
    /// Provides endpoints for retrieving site entities related to a specific selection.
    /// </summary>
    [Route("api/{databaseId:int}/Selection/{selectionId:int}/Site")]
    [ObjectAuthorize(ObjectType.Selection, "selectionId")]
    [ApiController]
    public class SelectionSiteApiController : ControllerBase
    {
        private readonly ISiteRepository _siteRepository;
        private readonly IMapper _mapper;

        /// <summary>
        /// Initializes a new instance of the <see cref="SelectionSiteApiController"/> class.
        /// </summary>
        /// <param name="siteRepository">The repository used to retrieve sites for the selection.</param>
        /// <param name="mapper">The mapper used to convert domain entities into response models.</param>
        public SelectionSiteApiController(ISiteRepository siteRepository, IMapper mapper)
        {
            _siteRepository = siteRepository;
            _mapper = mapper;
        }

        /// <summary>
        /// Retrieves all sites associated with a specific selection.
        /// </summary>
        /// <param name="selectionId">The identifier of the selection whose sites should be retrieved.</param>
        /// <returns>
        /// An <see cref="IActionResult"/> containing a collection of <see cref="EntityNamePair"/> objects representing sites in the selection.
        /// </returns>
        [HttpGet("")]
        public async Task<IActionResult> AllSitesInSelectionAsync(int selectionId)
        {
            // The class-level ObjectAuthorize has already checked access to selectionId from the
            // route, and no further access check is made here.
            IEnumerable<EntityNamePair> sitesInSelection = await _siteRepository.GetAllAsync(selectionId).ConfigureAwait(false);
            // Domain pairs are mapped to response models rather than returned directly. A
            // selection with no sites still returns 200 with an empty array.
            return Ok(_mapper.Map<IEnumerable<Models.Responses.Objects.EntityNamePairResponse>>(sitesInSelection));
        }
    }
}
