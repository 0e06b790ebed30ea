namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
    /// <summary>
    /// An interface to support the easy addition and removal of many-to-many associations.
    /// </summary>
    /// <typeparam name="TItem">The <see cref="Type"/> of item to be associated.</typeparam>
    public interface IAssociationRepository<TItem> where TItem : IComparable
    {
        /// <summary>
        /// Returns a <see cref="Task{IEnumerable{TItem}}"/> of the items associated with the object with the 
        /// given <paramref name="objectId"/>.
        /// </summary>
        /// <param name="objectId">The object id.</param>
        Task<IEnumerable<TItem>> GetForAsync(int objectId);

        /// <summary>
        /// Adds a new <paramref name="item"/> to the object with the given <paramref name="objectId"/>.
        /// </summary>
        /// <param name="objectId">The object id.</param>
        /// <param name="item">The <typeparamref name="TItem"/> to add.</param>
        Task AddAsync(int objectId, TItem item);

        /// <summary>
        /// Removes an existing <paramref name="item"/> from the object with the given <paramref name="objectId"/>.
        /// </summary>
        /// <param name="objectId">The object id.</param>
        /// <param name="item">The <typeparamref name="TItem"/> to remove.</param>
        Task RemoveAsync(int objectId, TItem item);
    }
}
