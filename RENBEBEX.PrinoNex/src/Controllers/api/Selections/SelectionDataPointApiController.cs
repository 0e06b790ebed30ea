/*
 * Maps posted data point requests to domain data and commits them to a selection under the
 * caller's principalities. The manager returns a flag and an ID, and the flag picks the response.
 */
using AutoMapper;
using RENBEBEX.BOL.Interfaces.Managers.Data;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Models.Requests.Selections;
using Microsoft.AspNetCore.Mvc;

namespace RENBEBEX.PrinoNex.Controllers.api.Selections
{
    [ApiController]
    [Route("api/{databaseId}/selections/{selectionId}/datapoints")]
    [ObjectAuthorize(RENBEBEX.BOL.Domain.Enums.Objects.ObjectType.Selection, "selectionId")]
    [FeatureAuthorize(RENBEBEX.BOL.Domain.Enums.Security.FeatureCode.SelectionDataEntry)]
    public class SelectionDataPointApiController : ControllerBase
    {
        private readonly IUserPrincipalityFactory _userPrincipalityFactory;
        private readonly IDataManager _dataManager;
        private readonly IMapper _mapper;

        public SelectionDataPointApiController(
            IUserPrincipalityFactory userPrincipalityFactory,
            IDataManager dataManager,
            IMapper mapper)
        {
            _userPrincipalityFactory = userPrincipalityFactory;
            _dataManager = dataManager;
            _mapper = mapper;
        }

        [HttpPost]
        [Route("manual")]
        public async Task<IActionResult> AddDataAsync(int selectionId,
            [FromBody] IEnumerable<DataPointRequest> datumRequests)
        {
            var principalities = _userPrincipalityFactory.GetPrincipalities();
            // The mapper converts the whole request sequence into domain data in one call.
            var data = _mapper.Map<IEnumerable<BOL.Domain.Data.Datum>>(datumRequests);
            // The fixed value -6 is passed next to the selection ID; the tuple holds whether the
            // data was added and an ID.
            var (added, id) = await _dataManager.CommitDataAsync(principalities, data, -6, selectionId).ConfigureAwait(false);

            // On failure the same ID from the tuple is sent back as the body of the 400 response.
            if (!added)
                return BadRequest(id);

            return Ok(id);
        }
    }
}
