/*
 * Stores map areas and their links to layer selections through the Entity Framework Core context
 * supplied by BaseRepository. An area is removed from the map by setting its bRemoved flag, not by
 * deleting its row, and it is tied to a selection by a row in tblAreaLayerSelections. Domain
 * models are converted to and from entities with AutoMapper, and single-area and per-selection
 * reads go through stored procedures. Most write methods report success by whether
 * SaveChangesAsync wrote any rows.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Mapping;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.DAL.Entities.Mapping;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Repositories;

public class MapAreaRepository : BaseRepository, IMapAreaRepository
{
    private readonly IMapper _mapper;

    public MapAreaRepository(Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext)
    {
        _mapper = mapper;
    }

    /// <summary>
    /// Adds a link row for the area and selection, and returns true only if the save wrote at least
    /// one row.
    /// </summary>
    public async Task<bool> AddToAreaSelectionAsync(int areaId, int selectionId)
    {
        tblAreaLayerSelection areaSelection = new() { lAreaId = areaId, lSelectionId = selectionId };
        Context.tblAreaLayerSelections.Add(areaSelection);
        var result = await Context.SaveChangesAsync().ConfigureAwait(false);
        if(result > 0) return true;
        return false;
    }

    public async Task<MapAreaSelection> GetAreaByIdAsync(int id)
    {
        // Wraps the synchronous stored-procedure call in AsyncHelper.Async and maps its result to
        // MapAreaSelection.
        return await AsyncHelper.Async(() =>
        {
            var area = Context.usp_MapArea_ById(id);
            return _mapper.Map<MapAreaSelection>(area);
        });
    }

    public async Task<IEnumerable<MapAreaSelection>> GetAreasBySelectionIdAsync(int selectionId)
    {
        return await AsyncHelper.Async(() =>
        {
            var areas = Context.usp_MapArea_InSelection(selectionId);

            return _mapper.Map<IEnumerable<MapAreaSelection>>(areas);
        });
    }

    public async Task<List<ExistingArea>> GetAreasNotAddedToMapAsync(int selectionId)
    {
        // Keeps areas that are not flagged as removed and have no link row for this selection,
        // returning only their Id and name.
        var result = await Context.tblMapAreas
            .Where(ma => !(from al in Context.tblAreaLayerSelections
                           where al.lSelectionId == selectionId
                           select al.lAreaId).Contains(ma.Id) && ma.bRemoved == false)
            .Select(ma => new ExistingArea{Id=ma.Id, Name=ma.sName}).ToListAsync().ConfigureAwait(false);

        return result;
    }

    public async Task<bool> RemoveAreaFromMapAsync(int id)
    {
        var result = await Context.tblMapAreas.Where(x =>x.Id == id).FirstOrDefaultAsync().ConfigureAwait(false);
        // The area is flagged, not deleted, so its link rows stay in place and
        // UpdateMapAreaToAddToMapAsync can restore it.
        result.bRemoved = true;

        var saveResult = await Context.SaveChangesAsync().ConfigureAwait(false);
        if(saveResult > 0) return true;
        return false;
    }

    public async Task<bool> RemoveAreaFromMapLayerAsync(int id, int selectionId)
    {
        // Every link row for the area and selection pair is deleted; if none match, nothing is
        // saved and the method returns false.
        var result = await Context.tblAreaLayerSelections.Where(x => x.lAreaId == id && x.lSelectionId == selectionId).ToListAsync().ConfigureAwait(false);
        Context.tblAreaLayerSelections.RemoveRange(result);

        var saveResult = await Context.SaveChangesAsync().ConfigureAwait(false);
        if(saveResult > 0) return true;
        return false;
    }

    public async Task<int?> SaveAreaAsync(MapArea mapArea)
    {
        var mapAreaToSave = _mapper.Map<tblMapArea>(mapArea);
        Context.tblMapAreas.Add(mapAreaToSave);
        var result = await Context.SaveChangesAsync().ConfigureAwait(false);
        // After the insert, EF writes the database-generated Id back into the entity, so it can be
        // returned.
        if(result > 0) return mapAreaToSave.Id;
        return null;
    }

    public async Task UpdateMapAreaAsync(MapArea areaToUpdate)
    {
        var area = await Context.tblMapAreas.Where(x => x.Id == areaToUpdate.Id).FirstOrDefaultAsync().ConfigureAwait(false);
        // Only these fields are copied, so bRemoved and any other columns keep their stored
        // values.
        area.sColour = areaToUpdate.Colour;
        area.sCoordinates = areaToUpdate.Coordinates;
        area.sName = areaToUpdate.Name;
        area.bVisible = areaToUpdate.Visible;
        area.bFillArea = areaToUpdate.FillArea;
        area.dOpacity = areaToUpdate.Opacity;
        area.lUserDefinedFieldGroupId = areaToUpdate.UserDefinedFieldGroupId;
        area.lSamplePointID = areaToUpdate.SamplePointId;

        await Context.SaveChangesAsync().ConfigureAwait(false);
    }

    public async Task<bool> UpdateMapAreaToAddToMapAsync(int id)
    {
        var result = false;
        var area = await Context.tblMapAreas.Where(x => x.Id == id).FirstOrDefaultAsync().ConfigureAwait(false);
        // An area that is already active counts as success without a save, since saving with no
        // changes would report zero rows.
        if (area.bRemoved)
        {
            area.bRemoved = false;
            var saveResult = await Context.SaveChangesAsync().ConfigureAwait(false);
            if(saveResult > 0) result = true;
        }
        else
        {
            result = true;
        }
        return result;
    }

    public async Task<bool> CheckNameExisitsAsync(int areaId, string name) =>
        (await Context.tblMapAreas.Where(x => x.Id != areaId).ToListAsync().ConfigureAwait(false)).Where(x => x.sName.Equals(name, StringComparison.InvariantCultureIgnoreCase)).ToList().Count() > 0;

}
