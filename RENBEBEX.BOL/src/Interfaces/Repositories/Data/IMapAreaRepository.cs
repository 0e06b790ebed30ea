/*
 * Contract for map areas and their place on selection maps: saving and updating areas, reading
 * them by selection or id, adding to and removing from maps, and checking names.
 */
using RENBEBEX.BOL.Domain.Mapping;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
    public interface IMapAreaRepository
    {
        /// <summary>
        /// The saved area's id comes back nullable, so callers must handle the case of no id.
        /// </summary>
        Task<int?> SaveAreaAsync(MapArea mapArea);

        Task<IEnumerable<MapAreaSelection>> GetAreasBySelectionIdAsync(int selectionId);

        Task<MapAreaSelection> GetAreaByIdAsync(int id);

        Task UpdateMapAreaAsync(MapArea areaToUpdate);

        Task<bool> RemoveAreaFromMapAsync(int id);

        Task<bool> AddToAreaSelectionAsync(int areaId, int selectionId);

        Task<List<ExistingArea>> GetAreasNotAddedToMapAsync(int selectionId);

        Task<bool> RemoveAreaFromMapLayerAsync(int id, int selectionId);

        Task<bool> UpdateMapAreaToAddToMapAsync(int id);

        Task<bool> CheckNameExisitsAsync(int areaId, string name);
    }
}
