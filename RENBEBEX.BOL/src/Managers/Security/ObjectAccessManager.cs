/*
 * Applies a principality's object access settings across databases, using one repository instance
 * per database id obtained through factory delegates. SaveAsync splits the incoming
 * DatabaseDetails by the DatabaseRemoved flag. Kept databases get their activated object types and
 * selected items written, and removed databases then have all of the principality's access
 * deleted. DeleteAsync ignores any settings and clears the principality from every database the
 * database repository reports as active. Every repository call is awaited in turn, so databases
 * are handled one at a time, and the update pass finishes before the removal pass starts.
 */
using RENBEBEX.BOL.Domain.Databases;
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;

namespace RENBEBEX.BOL.Managers.Security
{
    public class ObjectAccessManager : IObjectAccessManager
    {
        #region Fields

        /// <summary>
        /// Factories keyed by database id: each call returns the repository for that database, so
        /// one manager instance can write to any of them.
        /// </summary>
        private readonly Func<int, IObjectAccessActivationRepository> _funcObjectAccessActivationRepository;
        private readonly Func<int, IObjectAccessRepository> _funcObjectAccessRepository;
        private readonly IDatabaseRepository _databaseRepository;
        private readonly IObjectAccessActivationRepository _objectAccessActivationRepository;

        #endregion

        #region Constructors

        public ObjectAccessManager(
            Func<int, IObjectAccessActivationRepository> funcObjectAccessActivationRepository,
            Func<int, IObjectAccessRepository> funcObjectAccessRepository,
            IDatabaseRepository databaseRepository,
            IObjectAccessActivationRepository objectAccessActivationRepository)
        {
            _funcObjectAccessActivationRepository = funcObjectAccessActivationRepository;
            _funcObjectAccessRepository = funcObjectAccessRepository;
            _databaseRepository = databaseRepository;
            _objectAccessActivationRepository = objectAccessActivationRepository;
        }

        #endregion

        #region Public

        /// <summary>
        /// The two passes act on disjoint sets because each entry is either flagged removed or not.
        /// An entry flagged removed is never updated, only deleted.
        /// </summary>
        public async Task SaveAsync(ObjectAccess objectAccess, UserPrincipalities userPrincipalities)
        {
            await UpdateActiveDatabasesAsync(objectAccess, userPrincipalities).ConfigureAwait(false);
            await RemoveDatabaseAccessAsync(objectAccess, userPrincipalities).ConfigureAwait(false);
        }

        /// <summary>
        /// Only databases returned by GetActive are visited, so access held in an inactive database
        /// stays in place.
        /// </summary>
        public async Task DeleteAsync(Principality principality, string principalityObjectId, UserPrincipalities userPrincipalities)
        {
            foreach (Database database in _databaseRepository.GetActive())
            {
                await DeleteFromDatabaseAsync(database.Id, principality, principalityObjectId, userPrincipalities).ConfigureAwait(false);
            }           
        }

        #endregion

        #region Private

        private async Task UpdateActiveDatabasesAsync(ObjectAccess objectAccess, UserPrincipalities userPrincipalities)
        {
            // This is a lazy filter, evaluated while the loop below enumerates it rather than
            // here.
            IEnumerable<DatabaseObjectAccess> activeDatabases = objectAccess.DatabaseDetails.Where(x => !x.DatabaseRemoved);

            foreach (DatabaseObjectAccess databaseObjectAccess in activeDatabases)
            {
                // For each database the activation state is written first, followed by one
                // SaveAsync per object type in SelectedItems. An empty SelectedItems means only
                // the activation update happens for that database.
                await _funcObjectAccessActivationRepository(databaseObjectAccess.DatabaseId).UpdateActivatedObjectTypesAsync(
                        objectAccess.Principality,
                        objectAccess.PrincipalityObjectId,
                        databaseObjectAccess.ActivatedObjectTypes,
                        userPrincipalities)
                    .ConfigureAwait(false);

                IObjectAccessRepository objectAccessRepository = _funcObjectAccessRepository(databaseObjectAccess.DatabaseId);

                foreach (KeyValuePair<ObjectType, IEnumerable<int>> selectedItemKVP in databaseObjectAccess.SelectedItems)
                {
                    // Each call carries the whole id list for one object type. An entry whose
                    // Value is {4, 9} becomes a single save of ids 4 and 9 under that entry's Key.
                    await objectAccessRepository.SaveAsync(
                            objectAccess.Principality,
                            objectAccess.PrincipalityObjectId,
                            selectedItemKVP.Key,
                            selectedItemKVP.Value,
                            userPrincipalities)
                        .ConfigureAwait(false);
                }
            }
        }

        private async Task RemoveDatabaseAccessAsync(ObjectAccess objectAccess, UserPrincipalities userPrincipalities)
        {
            IEnumerable<DatabaseObjectAccess> removedDatabases = objectAccess.DatabaseDetails.Where(x => x.DatabaseRemoved);

            foreach (DatabaseObjectAccess databaseObjectAccess in removedDatabases)
            {
                // A removed database only loses the principality's rows through the access
                // repository; the activation repository is not called for it.
                await DeleteFromDatabaseAsync(
                        databaseObjectAccess.DatabaseId,
                        objectAccess.Principality,
                        objectAccess.PrincipalityObjectId,
                        userPrincipalities)
                    .ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Shared by DeleteAsync and the removal pass, so both delete through the same per-database
        /// access repository.
        /// </summary>
        private async Task DeleteFromDatabaseAsync(int databaseId, Principality principality, string principalityObjectId, UserPrincipalities userPrincipalities)
        {
            await _funcObjectAccessRepository(databaseId).DeleteAsync(principality, principalityObjectId, userPrincipalities).ConfigureAwait(false);
        }

        #endregion
    }
}
