/*
 * Declares image operations for one selection ID. Two AddAsync overloads attach either an existing
 * image ID or a PictureLayer, the second also taking the acting user's principalities, and each
 * returns an integer. The other members list unused entries, and read, update or remove MapImage
 * entries.
 */
using RENBEBEX.BOL.Domain.Mapping;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Managers.Selections
{
    public interface ISelectionImageManager
    {
        Task<int> AddAsync(int selectionId, int imageId);
        Task<int> AddAsync(UserPrincipalities userPrincipalities, int selectionId, PictureLayer image);
        Task<IEnumerable<KeyValuePair<int, string>>> GetUnusedAsync(int selectionId);
        Task<MapImage> GetAsync(int selectionId, int imageId);
        Task<IEnumerable<MapImage>> GetAllAsync(int selectionId);
        Task UpdateAsync(UserPrincipalities userPrincipalities, int selectionId, MapImage image);
        Task DeleteAsync(int selectionId, int imageId);
    }
}
