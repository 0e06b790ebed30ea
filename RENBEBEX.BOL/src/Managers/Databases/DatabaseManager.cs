/*
 * Lists data databases for users and administrators, deletes database registrations, and reports
 * the health of a single database. User lists come from IDataDatabaseRepository, while lookups,
 * deletion and checks go through ISystemDatabaseRepository. A health check combines a connection
 * test and a version query on the database itself. It then compares the result with the version of
 * the running assembly.
 */
using System.Diagnostics;
using System.Reflection;
using RENBEBEX.BOL.Domain.Databases;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces.Managers.Databases;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Infrastructure;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;
using RENBEBEX.BOL.Interfaces.Services.Security;
using RENBEBEX.BOL.Interfaces.Services.Translations;

namespace RENBEBEX.BOL.Managers.Databases
{
    public class DatabaseManager : IDatabaseManager
    {
        private readonly ISystemDatabaseRepository _systemDatabaseRepository;
        private readonly ISystemCheckDatabaseRepository _systemCheckDatabase;
        private readonly ITranslationService _translationService;
        private readonly IRoleChecker _roleChecker;
        private readonly IDataDatabaseRepository _databaseRepository;
        /// <summary>
        /// Given a database ID, returns a version repository bound to that database.
        /// CheckDatabaseAsync calls it once per check.
        /// </summary>
        private readonly Func<int, IDataDatabaseVersionRepository> _dataDatabaseVersionRepositoryFunc;

        public DatabaseManager(ISystemDatabaseRepository systemDatabaseRepository,
            ISystemCheckDatabaseRepository systemCheckDatabase,
            ITranslationService translationService,
            IRoleChecker roleChecker,
            IDataDatabaseRepository databaseRepository,
            Func<int, IDataDatabaseVersionRepository> dataDatabaseVersionRepositoryFunc)
        {
            _systemDatabaseRepository = systemDatabaseRepository;
            _systemCheckDatabase = systemCheckDatabase;
            _translationService = translationService;
            _roleChecker = roleChecker;
            _databaseRepository = databaseRepository;
            _dataDatabaseVersionRepositoryFunc = dataDatabaseVersionRepositoryFunc;
        }

        /// <summary>
        /// Removes the databases the role checker marks as read-only for this user, then sorts the
        /// rest by name. Both steps are deferred, so the role checks run only when the caller
        /// enumerates the result.
        /// </summary>
        public async Task<IEnumerable<KeyValuePair<int, string>>> GetUserReadOnlyDatabaseListAsync(UserPrincipalities userPrincipalities)
        {
            var databaseList = await _databaseRepository.ListDatabasesForUserAsync(userPrincipalities.GetUserId()).ConfigureAwait(false);
            return ExcludeReadOnlyDatabases(userPrincipalities,
                    databaseList)
                .OrderBy(x => x.Value);
        }

        /// <summary>
        /// Returns every database as an ID-name pair, with no filter by user and in repository
        /// order.
        /// </summary>
        public async Task<IEnumerable<KeyValuePair<int, string>>> GetAsync()
        {
            var databases = await _databaseRepository.GetAllAsync().ConfigureAwait(false);
            return databases.Select(x => new KeyValuePair<int, string>(x.Id, x.Name));
        }

        /// <summary>
        /// Returns the user's databases unsorted and without the read-only filter, passing the
        /// repository task straight through.
        /// </summary>
        public Task<IEnumerable<KeyValuePair<int, string>>> GetForUserAsync(UserPrincipalities userPrincipalities)
        {
            return _databaseRepository.ListDatabasesForUserAsync(userPrincipalities.GetUserId());
        }

        /// <summary>
        /// An unknown ID is ignored, so deleting twice does not fail.
        /// </summary>
        public void DeleteDatabase(int id)
        {
            var database = _systemDatabaseRepository.GetDatabase(id);

            if (database != null)
            {
                _systemDatabaseRepository.DeleteDatabase(id);
            }
        }

        public IEnumerable<DatabaseDetails> GetDatabases()
        {
            return _systemDatabaseRepository.GetDatabases();
        }

        /// <summary>
        /// Expects the ID to exist, because the returned details are used without a null check.
        /// Only a green connection state leads to a query for the stored version, and an empty
        /// answer is reported as not valid. A yellow state is reported as not valid without a
        /// query, and any other state is reported as a connection failure.
        /// </summary>
        public async Task<DatabaseDetails> CheckDatabaseAsync(int databaseId)
        {
            var database = _systemDatabaseRepository.GetDatabase(databaseId);
            var productVersion = GetPrinoNexVersion();
            var checkResult = _systemCheckDatabase.CheckDataDatabaseConnection(database);
            database.State = checkResult;
            if (database.State.Status == StatusColour.Green)
            {
                var databaseVersion = await _dataDatabaseVersionRepositoryFunc.Invoke(database.Id).GetDatabaseVersionAsync().ConfigureAwait(false);
                // Check to see if the database version is valid
                if (!string.IsNullOrEmpty(databaseVersion))
                {
                    database.Version = databaseVersion;
                }
                else
                {
                    database.Version = _translationService.GetTranslation("DatabaseNotValid");
                }
            }
            else if (database.State.Status == StatusColour.Yellow)
            {
                database.Version = _translationService.GetTranslation("DatabaseNotValid");
            }
            else
            {
                database.Version = _translationService.GetTranslation("FailedToConnectToTheDb");
            }
            // True only when the version text begins with the product's major.minor.build string.
            // The translated messages set above are compared in the same way.
            database.IsCurrentVersion = database.Version.StartsWith(productVersion);

            return database;
        }

        /// <summary>
        /// Excludes all the read only databases from the given dictionary.
        /// </summary>
        /// <param name="userPrincipalities">The user principalities holding user related information.</param>
        /// <param name="databases">The list of all databases.</param>
        /// <returns>A dictionary of all non-read only databases.</returns>
        private IEnumerable<KeyValuePair<int, string>> ExcludeReadOnlyDatabases(UserPrincipalities userPrincipalities, IEnumerable<KeyValuePair<int, string>> databases)
        {
            // The read-only check runs once per database, for this user and that database ID.
            return databases.Where(x => !_roleChecker.IsReadOnly(userPrincipalities, x.Key));
        }

        /// <summary>
        /// Takes the product version of the executing assembly's file and keeps major, minor and
        /// build, dropping the revision.
        /// </summary>
        private string GetPrinoNexVersion()
        {
            var versionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
            return $"{versionInfo.ProductMajorPart}.{versionInfo.ProductMinorPart}.{versionInfo.ProductBuildPart}";
        }
    }
}
