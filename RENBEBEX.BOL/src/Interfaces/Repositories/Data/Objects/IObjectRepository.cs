using System;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Objects
{
    /// <summary>
    /// Repository interface for common object operations and metadata retrieval.
    /// </summary>
    public interface IObjectRepository
    {
        /// <summary>
        /// Gets the last modified date for a specific object type.
        /// </summary>
        /// <param name="objectType">The object type to check.</param>
        /// <returns>The last modified date, or null if no records exist.</returns>
        Task<DateTime?> GetLastModifiedDateAsync(ObjectType objectType);

        /// <summary>
        /// Gets the last modified date for a specific object instance.
        /// </summary>
        /// <param name="objectType">The object type.</param>
        /// <param name="objectId">The specific object instance identifier.</param>
        /// <returns>The last modified date for the specific object, or null if not found.</returns>
        Task<DateTime?> GetLastModifiedDateAsync(ObjectType objectType, int objectId);
    }
}
