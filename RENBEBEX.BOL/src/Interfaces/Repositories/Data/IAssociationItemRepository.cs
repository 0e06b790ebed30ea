/*
 * Declares listing, adding, updating and removing id and name pairs attached to one object id. It
 * is the pair-typed counterpart of IAssociationRepository, with an update added.
 */
namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
    public interface IAssociationItemRepository
    {
        Task<IEnumerable<KeyValuePair<int, string>>> GetForAsync(int objectId);

        Task AddAsync(int objectId, KeyValuePair<int, string> item);

        Task UpdateAsync(int objectId, KeyValuePair<int, string> item);

        Task RemoveAsync(int objectId, KeyValuePair<int, string> item);
    }
}
