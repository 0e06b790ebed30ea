/*
 * Attaches images to selections, either by an existing image id or from a PictureLayer plus its
 * raw bytes. It also reads, updates and deletes those images per selection.
 */
using RENBEBEX.BOL.Domain.Mapping;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Selections;

public interface ISelectionImageRepository
{
    Task<int> AddAsync(int selectionId, int imageId);

    Task<int> AddAsync(UserPrincipalities userPrincipalities, int selectionId, PictureLayer image, byte[] binaryData);

    Task<IEnumerable<KeyValuePair<int, string>>> GetUnusedAsync(int selectionId);

    Task<MapImage> GetAsync(int selectionId, int imageId);

    Task<IEnumerable<MapImage>> GetAllAsync(int selectionId);

    Task UpdateAsync(UserPrincipalities userPrincipalities, int selectionId, MapImage image);

    /// <summary>
    /// Deletion is addressed by the selection id and image id pair.
    /// </summary>
    Task DeleteAsync(int selectionId, int imageId);
}
