/*
 * Declares writes for picture layers within a selection. A layer is added for a given user,
 * updated, placed on the map or deleted, and the last two name it by display name.
 */
using RENBEBEX.BOL.Domain.Mapping;
using System.Net.Http;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Mapping
{
    public interface IMapPictureLayerRepository
    {
        public Task<int> AddPictureLayerAsync(int userId, int selectionId, PictureLayer pictureLayer);
        public Task DeletePictureLayerFromSelectionAsync(int selectionId, string fileDisplay);
        public Task<int> AddPictureToMapAsync(int selectionId, string fileDisplay);
        public Task<int> UpdatePictureLayerAsync(int selectionId, PictureLayer pictureLayer);
    }
}
