namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
    /// <summary>
    /// An interface that represents a read-only repository containing entities
    /// with keys of a custom type.
    /// </summary>
    /// <typeparam name="TKey">The type of the parameter upon which the entities are sought.</typeparam>
    /// <typeparam name="TEntity">The type of entity represented within the repository.</typeparam>
    public interface IGetEntitiesWithParameters<TKey, TEntity>
    {
        /// <summary>
        /// Gets a list of entities from the repository with a key of the given parameter and id.
        /// </summary>
        /// <param name="key">The key used to look up the entities.</param>
        IEnumerable<TEntity> GetList(TKey key, int id);
    }

    /// <summary>
    /// An interface that represents a read-only repository containing entities
    /// with keys of type <see cref="int"/>.
    /// </summary>
    /// <typeparam name="TEntity">The type of entity represented within the repository.</typeparam>
    public interface IGetEntities<TEntity>
    {
        /// <summary>
        /// Gets the list of all entities in the repository.
        /// </summary>
        /// <returns>An <see cref="IEnumerable{TEntity}"/> representing the list of entities.</returns>
        IEnumerable<TEntity> GetList();
    }

    /// <summary>
    /// An interface that represents a read-only repository containing entities
    /// with keys of a custom type.
    /// </summary>
    /// <typeparam name="TKey">The type of the parameter upon which the entities are sought.</typeparam>
    /// <typeparam name="TEntity">The type of entity represented within the repository.</typeparam>
    public interface IGetEntities<TKey, TEntity>
    {
        /// <summary>
        /// Gets the list of all entities in the repository.
        /// </summary>
        /// <returns>An <see cref="IEnumerable{TEntity}"/> representing the list of entities.</returns>
        IEnumerable<TEntity> GetList(TKey key);
    }
}
