/*
 * Saves and deletes one principality's object access across databases. For each database id,
 * factory functions supply the repositories to use. SaveAsync first handles every database entry
 * not flagged as removed: it updates the activated object types, then saves each selected item. It
 * then deletes all of the principality's access in every database flagged as removed. DeleteAsync
 * removes that access from each database the database repository reports as active. Every call is
 * awaited in turn, so a failure stops the remaining work and leaves earlier writes in place.
 */
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Managers.Security
{
    public class ObjectAccessSaveManager : IObjectAccessSaveManager
    {
        /// <summary>
        /// Maps a database id to the repository holding that database's activated object types for
        /// a principality.
        /// </summary>
        private readonly System.Func<int, IObjectAccessActivationRepository> _funcObjectAccessActivationRepository;
        private readonly System.Func<int, IObjectAccessRepository> _funcObjectAccessRepository;
        private readonly IDatabaseRepository _databaseRepository;

        public ObjectAccessSaveManager(System.Func<int, IObjectAccessActivationRepository> funcObjectAccessActivationRepository, System.Func<int, IObjectAccessRepository> funcObjectAccessRepository, IDatabaseRepository databaseRepository)
        {
            _funcObjectAccessActivationRepository = funcObjectAccessActivationRepository;
            _funcObjectAccessRepository = funcObjectAccessRepository;
            _databaseRepository = databaseRepository;
        }

        public async Task SaveAsync(ObjectAccess objectAccess)
        {
            // Updates run before removals. Both steps see the same DatabaseDetails list, and each
            // entry is handled by exactly one of them according to its DatabaseRemoved flag.
            await UpdateActiveDatabasesAsync(objectAccess).ConfigureAwait(false);
            await RemoveDatabaseAccessAsync(objectAccess).ConfigureAwait(false);
        }

        public async Task DeleteAsync(Domain.Enums.Security.Principality principality, string principalityObjectId)
        {
            // Only databases reported as active are cleared. Access rows in inactive databases
            // stay untouched.
            foreach (var database in _databaseRepository.GetActive())
            {
                await DeleteFromDatabaseAsync(database.Id, principality, principalityObjectId).ConfigureAwait(false);
            }
        }

        private async Task UpdateActiveDatabasesAsync(ObjectAccess objectAccess)
        {
            foreach (var databaseObjectAccess in objectAccess.DatabaseDetails.Where(x => !x.DatabaseRemoved))
            {
                // Activated object types are written first. The selected items for the same
                // database are saved afterwards.
                await _funcObjectAccessActivationRepository(databaseObjectAccess.DatabaseId).UpdateActivatedObjectTypesAsync(objectAccess.Principality, objectAccess.PrincipalityObjectId, databaseObjectAccess.ActivatedObjectTypes).ConfigureAwait(false);

                // One object access repository is created per database and reused for all of that
                // database's selected items.
                var funcObjectAccessRepository = _funcObjectAccessRepository(databaseObjectAccess.DatabaseId);
                foreach (var selectedItem in databaseObjectAccess.SelectedItems)
                {
                    // Each selected item is saved as its own key and value pair, one call per
                    // pair.
                    await funcObjectAccessRepository.SaveAsync(objectAccess.Principality, objectAccess.PrincipalityObjectId, selectedItem.Key, selectedItem.Value).ConfigureAwait(false);
                }
            }
        }

        private async Task RemoveDatabaseAccessAsync(ObjectAccess objectAccess)
        {
            foreach (var databaseRemoval in objectAccess.DatabaseDetails.Where(x => x.DatabaseRemoved))
            {
                // Removal goes through the same helper as DeleteAsync, but only for databases the
                // caller flagged.
                await DeleteFromDatabaseAsync(databaseRemoval.DatabaseId, objectAccess.Principality, objectAccess.PrincipalityObjectId).ConfigureAwait(false);
            }
        }

        private async Task DeleteFromDatabaseAsync(int databaseId, Domain.Enums.Security.Principality principality, string principalityObjectId)
        {
            // Deletion uses only the object access repository. The activated object types stored
            // through the activation repository are not changed.
            var funcObjectAccessRepository = _funcObjectAccessRepository(databaseId);
            await funcObjectAccessRepository.DeleteAsync(principality, principalityObjectId).ConfigureAwait(false);
        }
    }
}
