using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Objects
{
    /// <summary>
    /// Repository interface for checking name availability across various object types.
    /// </summary>
    public interface ICheckNameRepository
    {
        /// <summary>
        /// Checks if an obligation name already exists.
        /// </summary>
        /// <param name="name">The name to check.</param>
        /// <returns>The ID of the obligation with matching name.</returns>
        Task<int> CheckForObligationNameAsync(string name);

        /// <summary>
        /// Checks if a User Defined Field (UDF) name already exists for the specified object type.
        /// </summary>
        /// <param name="objectType">The object type to check within.</param>
        /// <param name="name">The name to check.</param>
        /// <returns>The ID of the UDF with matching name.</returns>
        Task<int> CheckForUDFNameAsync(ObjectType objectType, string name);

        /// <summary>
        /// Checks if a User Defined Field (UDF) group name already exists for the specified object type.
        /// </summary>
        /// <param name="objectType">The object type to check within.</param>
        /// <param name="name">The name to check.</param>
        /// <returns>The ID of the UDF group with matching name.</returns>
        Task<int> CheckForUDFGroupNameAsync(ObjectType objectType, string name);

        /// <summary>
        /// Checks if a filter name already exists, optionally excluding a specific filter ID.
        /// </summary>
        /// <param name="name">The name to check.</param>
        /// <param name="filterId">Optional filter ID to exclude from the check (used for updates).</param>
        /// <returns>The ID of the filter with matching name.</returns>
        Task<int> CheckForFilterNameAsync(string name, int? filterId);

        /// <summary>
        /// Checks if an archived obligation name already exists.
        /// </summary>
        /// <param name="name">The name to check.</param>
        /// <returns>The ID of the archived obligation with matching name.</returns>
        Task<int> CheckForObligationRestoreNameAsync(string name);
    }
}
