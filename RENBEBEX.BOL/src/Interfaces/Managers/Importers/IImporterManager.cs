using RENBEBEX.BOL.Domain.Importers;
using RENBEBEX.BOL.Domain.Users;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.Importers
{
    /// <summary>
    /// Scheduled auto-importers and the folders that hold them. Deleted importers can be restored.
    /// </summary>
    public interface IImporterManager
    {
        /// <summary>
        /// clonedId names the importer being copied, or is null when a new importer is created from
        /// scratch.
        /// </summary>
        Task<int> AddAsync(AutoImport autoImport, UserPrincipalities userPrincipalities, int? clonedId);
        /// <summary>Marks as deleted</summary>
        Task DeleteAsync(int id, UserPrincipalities userPrincipalities);
        /// <summary>Get Active (not deleted) folders for the scheduled importer service, including contained importer IDs</summary>
        Task<IEnumerable<AutoImportFolder>> GetActiveFoldersAsync();
        /// <summary>Gets all auto importers</summary>
        Task<IEnumerable<ClientData.Importers.AutoImport>> GetAllAsync();
        /// <summary>Get a specific Auto Importer: Files will be checked for existence</summary>
        Task<AutoImport> GetAsync(int id);
        /// <summary>Gets deleted folders for the scheduled importer service, including contained importer IDs</summary>
        Task<IEnumerable<AutoImportFolder>> GetDeletedFoldersAsync();
        /// <summary>
        /// Reverses DeleteAsync.
        /// </summary>
        Task RestoreAsync(int id, UserPrincipalities userPrincipalities);
        /// <summary>Updates ImporterRoot record with the data given</summary>
        Task UpdateAsync(AutoImport autoImport, UserPrincipalities userPrincipalities);
        /// <summary>Get the scheduled importer log for the provided Importer Id</summary>
        Task<IEnumerable<KeyValuePair<DateTime, string>>> GetScheduledImportLogAsync(int importerId);
    }
}
