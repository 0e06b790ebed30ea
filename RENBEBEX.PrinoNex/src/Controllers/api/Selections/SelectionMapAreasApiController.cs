/*
 * Manages the map areas attached to a selection. Listing loads the areas, then goes through them
 * one at a time to fill in their user-defined field values. For areas linked to a sample point, it
 * also adds that point's variable summary. Other actions check whether an area name is taken,
 * update an area's details and field values, add an area to the map and the selection, and remove
 * it from the selection's map layer. Selection access is checked for every action, and most
 * actions add a feature check.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Mapping;
using RENBEBEX.PrinoNex.Attributes;
using RENBEBEX.PrinoNex.Interfaces.Managers.UserDefinedFields;
using RENBEBEX.PrinoNex.Models.Requests.Mapping;
using RENBEBEX.PrinoNex.Models.Requests.Objects;
using RENBEBEX.PrinoNex.Models.Responses.Mapping;
using RENBEBEX.PrinoNex.Models.Responses.Objects;
using Microsoft.AspNetCore.Mvc;
using RENBEBEX.BOL.Domain.Mapping;
using RENBEBEX.PrinoNex.Interfaces.Managers.SamplePoints;
using RENBEBEX.PrinoNex.Models.Responses.SamplePoints;
using RENBEBEX.PrinoNex.Models.Responses.UserDefinedFields;
using FC = RENBEBEX.BOL.Domain.Enums.Security.FeatureCode;

namespace RENBEBEX.PrinoNex.Controllers.api.Selections;

[ObjectAuthorize(ObjectType.Selection)]
[Route("api/{databaseId:int}/selections/{selectionId:int}/areas")]
[ApiController]
public class SelectionMapAreasApiController : ControllerBase
{
    public const int UngroupedId = 0;
    private readonly IMapAreaRepository _mapAreaRepository;
    private readonly IMapper _mapper;
    private readonly IUserDefinedValueSaveManager _userDefinedValueSaveManager;
    private readonly IUserDefinedValueLoadManager _userDefinedValueLoadManager;
    private readonly ISamplePointManager _samplePointManager;


    public SelectionMapAreasApiController(IMapAreaRepository mapAreaRepository,
                                          IMapper mapper,
                                          IUserDefinedValueSaveManager userDefinedValueSaveManager,
                                          IUserDefinedValueLoadManager userDefinedValueLoadManager,
                                          ISamplePointManager samplePointManager)
    {
        _mapAreaRepository = mapAreaRepository;
        _mapper = mapper;
        _userDefinedValueSaveManager = userDefinedValueSaveManager;
        _userDefinedValueLoadManager = userDefinedValueLoadManager;
        _samplePointManager = samplePointManager;
    }

    [HttpGet("")]
    [FeatureAuthorize(FC.CanViewMap, FC.CanViewProject, Condition = BooleanCondition.AND)]
    public async Task<IActionResult> GetAreaBySelectionIdAsync(int selectionId)
    {
        var areas = await _mapAreaRepository.GetAreasBySelectionIdAsync(selectionId)
            .ConfigureAwait(false);
        var items = _mapper.Map<List<MapAreaItemResponse>>(areas);
        // Each area costs one awaited call for its field values and, when it is linked to a sample
        // point, a second call for that point's summary. So n areas can mean up to 2n sequential
        // calls.
        foreach (var item in items)
        {
            // Values are loaded for the area's id within its own user-defined field group.
            item.UserDefinedFields = await _userDefinedValueLoadManager.GetUsedAsync(ObjectType.MapArea, item.Id, item.UserDefinedFieldGroupId)
                                         .ConfigureAwait(false);
            if (item.SamplePointId.HasValue)
            {
                item.SamplePointVariables = await _samplePointManager.GetSamplePointVariableSummaryAsync(item.SamplePointId.Value, selectionId)
                                                                     .ConfigureAwait(false);
            }
        }
        return Ok(items);
    }


    [HttpPost("validatename")]
    public async Task<IActionResult> ValidateExistenceByNameAsync([FromBody] ValidateObjectRequest request)
    {
        // The lookup uses the name alone, with no selection id. The response says whether any area
        // already holds that name.
        var mapArea = await _mapAreaRepository.GetByNameAsync(request.Name)
            .ConfigureAwait(false);

        ObjectExistsResponse response;
        if (mapArea == null)
        {
            response = new ObjectExistsResponse { Exists = false };
        }
        else
        {
            // A found area is always reported as not deleted.
            response = new ObjectExistsResponse
            {
                ExistingObjectId = mapArea.Id,
                Exists = true,
                IsDeleted = false
            };
        }

        return Ok(response);
    }

    [HttpPut("{id:int}")]
    [FeatureAuthorize(FC.CanViewMap)]
    public async Task<IActionResult> UpdateDetailsNewAsync(int id, [FromBody] MapAreaRequest updateRequest)
    {
        var mapArea = await _mapAreaRepository.GetAreaByIdAsync(id)
            .ConfigureAwait(false);

        // A null Name keeps the current name. Visible has no such guard and is always overwritten
        // with the request value.
        if (updateRequest.Name != null)
        {
            mapArea.Name = updateRequest.Name;
        }

        mapArea.Visible = updateRequest.Visible;


        // SamplePointId has three states: null leaves the link unchanged, 0 clears it, and any
        // other value replaces it. For example, sending 0 sets the area's SamplePointId to null.
        if (updateRequest.SamplePointId is not null)
        {
            if (updateRequest.SamplePointId.Value == 0)
            {
                mapArea.SamplePointId = null;
            }
            else
            {
                mapArea.SamplePointId = updateRequest.SamplePointId;
            }
        }

        // The field group follows the same null, zero or value rule as the sample point link.
        if (updateRequest.UserDefinedFieldGroupId is not null)
        {
            if (updateRequest.UserDefinedFieldGroupId.Value == 0)
            {
                mapArea.UserDefinedFieldGroupId = null;
            }
            else
            {
                mapArea.UserDefinedFieldGroupId = updateRequest.UserDefinedFieldGroupId.Value;
            }
        }

        // The area row is saved before the field values. Field values are only touched when the
        // request carries them.
        await _mapAreaRepository.UpdateMapAreaAsync(mapArea)
            .ConfigureAwait(false);
        if (updateRequest.UserDefinedFields is not null)
        {
            await _userDefinedValueSaveManager.UpdateAsync(id, updateRequest.UserDefinedFields)
                .ConfigureAwait(false);
        }

        return Ok();
    }

    [HttpPost]
    [Route("{id:int}")]
    [FeatureAuthorize(FC.CanViewMap)]
    public async Task<IActionResult> GetAreaAndUpdateLayerAsync(int id, int selectionId)
    {
        // The result stays 400 unless both repository steps below report success.
        IActionResult result = BadRequest();

        // First the area is flagged to be added to the map. Only if that succeeds is the area
        // reloaded, mapped and given its field values.
        if (await _mapAreaRepository.UpdateMapAreaToAddToMapAsync(id)
                .ConfigureAwait(false))
        {
            var area = await _mapAreaRepository.GetAreaByIdAsync(id)
                .ConfigureAwait(false);

            var item = _mapper.Map<MapAreaItemResponse>(area);
            item.UserDefinedFields = await _userDefinedValueLoadManager.GetUsedAsync(ObjectType.MapArea, item.Id, item.UserDefinedFieldGroupId)
                                         .ConfigureAwait(false);

            // Linking the area to this selection comes last. If that returns false, the caller
            // gets 400 even though the earlier step has already run.
            if (await _mapAreaRepository.AddToAreaSelectionAsync(id, selectionId).ConfigureAwait(false))
            {
                result = Ok(item);
            }
        }

        return result;
    }

    [HttpDelete]
    [FeatureAuthorize(FC.CanViewMap)]
    [UnchangedCase]
    [Route("{id:int}")]
    public async Task<IActionResult> RemoveFromMapAsync(int id, int selectionId)
    {
        // Loading the area first means a missing area returns 400, and it supplies the name sent
        // back on success.
        var area = await _mapAreaRepository.GetAreaByIdAsync(id).ConfigureAwait(false);
        if (area == null)
        {
            return BadRequest();
        }

        // The area is removed from this selection's map layer only. A false result also yields
        // 400.
        if (await _mapAreaRepository.RemoveAreaFromMapLayerAsync(id, selectionId).ConfigureAwait(false))
        {
            return Ok(area.Name);
        }

        return BadRequest();
    }
}
