using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Objects;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Objects
{
    /// <summary>
    /// Repository interface for managing object import operations and sample point/variable saving.
    /// </summary>
    public interface IObjectImportRepository
    {
        /// <summary>
        /// Retrieves all object imports.
        /// </summary>
        Task<IEnumerable<ObjectImportListItem>> GetAllAsync();

        /// <summary>
        /// Retrieves an object import by its identifier.
        /// </summary>
        /// <param name="id">The unique identifier of the import.</param>
        Task<ObjectImport> GetAsync(int id);

        /// <summary>
        /// Adds a new object import record.
        /// </summary>
        /// <param name="userPrincipalities">The user context information.</param>
        /// <param name="fileId">The identifier of the file to import.</param>
        /// <param name="objectType">The type of object being imported.</param>
        /// <returns>The identifier of the newly created import record.</returns>
        Task<int> AddAsync(UserPrincipalities userPrincipalities, int fileId, ObjectType objectType);

        /// <summary>
        /// Updates an existing object import record.
        /// </summary>
        /// <param name="userPrincipalities">The user context information.</param>
        /// <param name="objectImport">The object import with updated information.</param>
        /// <returns>The identifier of the updated import record.</returns>
        Task<int> UpdateAsync(UserPrincipalities userPrincipalities, ObjectImport objectImport);

        /// <summary>
        /// Saves a sample point to the database.
        /// </summary>
        /// <param name="userPrincipalities">The user context information.</param>
        /// <param name="samplePoint">The sample point to save.</param>
        /// <param name="isDryRun">Whether to perform a dry run without actually saving.</param>
        /// <param name="updateAssociations">Whether association fields should be updated.</param>
        Task<ObjectImportSaveLog> SaveSamplePointAsync(UserPrincipalities userPrincipalities, ObjectImportSamplePoint samplePoint, 
            bool updateAssociations, bool isDryRun);

        /// <summary>
        /// Saves a variable to the database.
        /// </summary>
        /// <param name="userPrincipalities">The user context information.</param>
        /// <param name="variable">The variable to save.</param>
        /// <param name="isDryRun">Whether to perform a dry run without actually saving.</param>
        Task<ObjectImportSaveLog> SaveVariableAsync(UserPrincipalities userPrincipalities, ObjectImportVariable variable, bool isDryRun);
    }
}
