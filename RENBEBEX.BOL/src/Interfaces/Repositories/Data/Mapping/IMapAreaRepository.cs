/*
 * Declares storage for map areas and their links to selections. It covers saving, fetching,
 * updating and removing areas, listing the areas not yet on a selection's map, and adding an area
 * to a selection or removing it from a map layer.
 */
using RENBEBEX.BOL.Domain.Mapping;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Mapping
{
    public interface IMapAreaRepository
    {
        /// <summary>
        /// Returns a nullable int, so callers must handle a null result instead of assuming an id
        /// came back.
        /// </summary>
        public Task<int?> SaveAreaAsync(MapArea mapArea);
        public Task<IEnumerable<MapAreaSelection>> GetAreasBySelectionIdAsync(int selectionId);
        public Task<MapAreaSelection> GetAreaByIdAsync(int id);
        public Task UpdateMapAreaAsync(MapArea areaToUpdate);
        public Task<bool> RemoveAreaFromMapAsync(int id);
        public Task<bool> AddToAreaSelectionAsync(int areaId, int selectionId);
        public Task<List<ExistingArea>> GetAreasNotAddedToMapAsync(int selectionId);
        public Task<bool> RemoveAreaFromMapLayerAsync(int id, int selectionId);
        public Task<bool> UpdateMapAreaToAddToMapAsync(int id);
        public Task<MapArea> GetByNameAsync(string name);
    }
}
