namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
    using System;

    /// <summary>
    /// Represents a repository to which items can be persisted.
    /// </summary>
    /// <typeparam name="TEntity">The type of entity represented within this repository.</typeparam>
    public interface ISaveEntity<TEntity>
    {
        /// <summary>
        /// Adds the specified item to the repository.
        /// </summary>
        /// <param name="newItem">The new item.</param>
        /// <returns>An <see cref="int"/> representing the identifier of the added item.</returns>
        int Add(TEntity newItem);

        /// <summary>
        /// Deletes the specified item from the repository.
        /// </summary>
        /// <param name="item">The item.</param>
        void Delete(TEntity item);

        /// <summary>
        /// Updates the specified item in the repository.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="userId">The identifier of the user performing the update action.</param>
        void Update(TEntity item, Guid userId);
    }
}
