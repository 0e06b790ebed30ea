/*
 * Contract for picture layers on a selection's map; adding and updating take a PictureLayer, while
 * deleting and placing on the map identify the picture by its display file string.
 */
using RENBEBEX.BOL.Domain.Mapping;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
    public interface IMapPictureLayerRepository
    {
        Task<int> AddPictureLayerAsync(int userId, int selectionId, PictureLayer pictureLayer);
        Task DeletePictureLayerFromSelectionAsync(int selectionId, string fileDisplay);
        Task<int> AddPictureToMapAsync(int selectionId, string fileDisplay);
        Task<int> UpdatePictureLayerAsync(int selectionId, PictureLayer pictureLayer);
    }
}
