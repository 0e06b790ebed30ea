/*
 * Declares asynchronous auto importer storage. It covers lookups by id and lists of all, active or
 * deleted importers, and duplicate checks by name or path. It also covers add, update, delete and
 * restore with UserPrincipalities, plus scheduled importer details and parameters.
 */
using RENBEBEX.BOL.ClientData;
using RENBEBEX.BOL.Domain.Importers;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.AutoImporters
{
    public interface IAutoImporterRepository
    {
        Task<AutoImport?> GetAsync(int autoImportId);
        Task<IEnumerable<AutoImport>> GetAllAsync();
        Task<IEnumerable<AutoImport>> GetActiveAsync();
        Task<IEnumerable<AutoImport>> GetDeletedAsync();

        Task<DuplicateEntity> GetDuplicateByNameAsync(string name);

        /// <summary>
        /// clonedId is nullable, so an importer can be added without a source to clone; the call
        /// returns an int.
        /// </summary>
        Task<int> AddAsync(AutoImport importer, int? clonedId, UserPrincipalities userPrincipalities);

        Task UpdateAsync(AutoImport importer, UserPrincipalities userPrincipalities);
        
        Task<ScheduledImporter> GetScheduledImporterAsync(int autoImportId);

        Task<IEnumerable<ScheduledImporterParameter>> GetScheduledImporterParametersAsync(int autoImportId);

        Task DeleteAsync(int importerId, UserPrincipalities userPrincipalities);

        Task RestoreAsync(int importerId, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Takes the current importer's id with the path. Unlike the DuplicateEntity from the name
        /// check, it returns a nullable AutoImport.
        /// </summary>
        Task<AutoImport?> GetDuplicateByPathAsync(string path, int currentImporterId);
    }
}
