/*
 * Persists map areas and their links to layer selections through an Entity Framework Core context,
 * translating between the data-layer entities and result types and the domain types with
 * AutoMapper. Areas can be added, edited and marked as removed or restored, while the separate
 * link table records which areas belong to a selection. Single-area and per-selection reads go
 * through named context methods, and the candidate list is built from areas that have no link row
 * for the given selection. Writes report success by whether the save stored at least one change.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using RENBEBEX.BOL.Domain.Mapping;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Mapping;
using RENBEBEX.DAL.Entities.Mapping;
using RENBEBEX.DAL.Results.Mapping;
using Microsoft.EntityFrameworkCore;

namespace RENBEBEX.DAL.Repositories.Mapping
{
    public class MapAreaRepository : BaseRepository, IMapAreaRepository
    {
        private readonly IMapper _mapper;

        public MapAreaRepository(System.Lazy<DataDBContext> lazyContext, IMapper mapper) : base(lazyContext) {
            _mapper = mapper;
        }

        public async Task<bool> AddToAreaSelectionAsync(int areaId, int selectionId) {
            tblAreaLayerSelection newAreaSelection = new tblAreaLayerSelection
            {
                lAreaId = areaId,
                lSelectionId = selectionId
            };
            Context.tblAreaLayerSelections.Add(newAreaSelection);
            // SaveChangesAsync returns the number of entries written, so true means the new link
            // row was actually stored.
            if (await Context.SaveChangesAsync().ConfigureAwait(false) > 0) {
                return true;
            }

            return false;
        }

        public Task<MapAreaSelection> GetAreaByIdAsync(int id) {
            // The synchronous context call is wrapped by AsyncHelper.Async so the method can still
            // return a Task like the other members.
            return AsyncHelper.Async<MapAreaSelection>(() => {
                usp_MapArea_Selection_Result areaResult = Context.usp_MapArea_ById(id);
                return _mapper.Map<MapAreaSelection>(areaResult);
            });
        }

        public Task<IEnumerable<MapAreaSelection>> GetAreasBySelectionIdAsync(int selectionId) {
            return AsyncHelper.Async<IEnumerable<MapAreaSelection>>(() => {
                IEnumerable<usp_MapArea_Selection_Result> areas = Context.usp_MapArea_InSelection(selectionId);
                return _mapper.Map<IEnumerable<MapAreaSelection>>(areas);
            });
        }

        /// <summary>
        /// Lists areas whose Id has no link row for this selection. For example, if selection 5
        /// links areas 1 and 3 and the table holds 1, 2 and 3, only area 2 comes back. Areas
        /// flagged bRemoved are not filtered out here.
        /// </summary>
        public async Task<List<ExistingArea>> GetAreasNotAddedToMapAsync(int selectionId) {
            return await Context.tblMapAreas
                .Where(ma => Context.tblAreaLayerSelections.Where(al => al.lSelectionId == selectionId).Select(al => al.lAreaId).Contains(ma.Id) == false)
                .Select(ma => new ExistingArea
                {
                    Id = ma.Id,
                    Name = ma.sName
                })
                .ToListAsync().ConfigureAwait(false);
        }

        /// <summary>
        /// This is a soft removal: the row stays and only bRemoved is set, which
        /// UpdateMapAreaToAddToMapAsync can clear again.
        /// </summary>
        public async Task<bool> RemoveAreaFromMapAsync(int id) {
            tblMapArea area = await Context.tblMapAreas
                .Where(x => x.Id == id)
                .FirstOrDefaultAsync().ConfigureAwait(false);

            area.bRemoved = true;
            if (await Context.SaveChangesAsync().ConfigureAwait(false) > 0) {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Deletes only the link rows for this area and selection and keeps the area row itself.
        /// With no matching rows nothing is written, so the result is false.
        /// </summary>
        public async Task<bool> RemoveAreaFromMapLayerAsync(int id, int selectionId) {
            List<tblAreaLayerSelection> relatedAreas = await Context.tblAreaLayerSelections
                .Where(x => x.lAreaId == id && x.lSelectionId == selectionId)
                .ToListAsync().ConfigureAwait(false);

            Context.tblAreaLayerSelections.RemoveRange(relatedAreas);
            if (await Context.SaveChangesAsync().ConfigureAwait(false) > 0) {
                return true;
            }

            return false;
        }

        public async Task<int?> SaveAreaAsync(MapArea mapArea) {
            tblMapArea mapAreaToSave = _mapper.Map<tblMapArea>(mapArea);
            Context.tblMapAreas.Add(mapAreaToSave);
            if (await Context.SaveChangesAsync().ConfigureAwait(false) > 0) {
                // Id is read after the save so that a key generated by the database on insert is
                // the one returned.
                return mapAreaToSave.Id;
            }

            return null;
        }

        /// <summary>
        /// Only the listed fields are copied onto the tracked entity, so others such as bRemoved
        /// keep their stored values. The save count is not reported to the caller.
        /// </summary>
        public async Task UpdateMapAreaAsync(MapArea areaToUpdate) {
            tblMapArea area = await Context.tblMapAreas.Where(x => x.Id == areaToUpdate.Id).FirstOrDefaultAsync().ConfigureAwait(false);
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

        public async Task<bool> UpdateMapAreaToAddToMapAsync(int id) {
            bool result = false;
            tblMapArea area = await Context.tblMapAreas.Where(x => x.Id == id)
                .FirstOrDefaultAsync().ConfigureAwait(false);

            // An area that is not flagged as removed counts as success without a save. A flagged
            // area succeeds only if clearing the flag writes a change.
            if (area.bRemoved) {
                area.bRemoved = false;
                if (await Context.SaveChangesAsync().ConfigureAwait(false) > 0) {
                    result = true;
                }
            }
            else {
                result = true;
            }

            return result;
        }


        /// <summary>
        /// The entity found by name is mapped to the domain MapArea.
        /// </summary>
        public Task<MapArea> GetByNameAsync(string name) {
            return AsyncHelper.Async<MapArea>(() => {
                tblMapArea mapArea = Context.GetMapAreaByName(name);
                return _mapper.Map<MapArea>(mapArea);
            });
        }
    }
}
