/*
 * Lists databases for users and reports the state of system databases. GetUserDatabaseList takes
 * the repository's databases for a user, drops those the role manager marks read-only for that
 * user, and sorts the rest by name. GetDatabases checks each system database's connection and
 * stores its version or a translated failure message. It then flags whether that text equals a
 * version derived from this assembly's product version.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Security.Cryptography;
using RENBEBEX.BOL.Domain;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using RENBEBEX.DAL.Gateway;
using ISystemDatabaseRepository = RENBEBEX.BOL.Interfaces.Repositories.Gateway.ISystemDatabaseRepository;
using IDatabaseRepository = RENBEBEX.BOL.Interfaces.Repositories.Gateway.IDatabaseRepository;

namespace RENBEBEX.BOL.Managers
{
    public class DatabaseManager : Interfaces.Managers.IDatabaseManager
    {
        private readonly ISystemDatabaseRepository _systemDatabaseRepository;
        private readonly ISystemCheckDatabaseRepository _systemCheckDatabase;
        private readonly ITranslationService _translationService;
        private readonly IRoleManager _roleManager;
        private readonly IDatabaseRepository _databaseRepository;

        public DatabaseManager(ISystemDatabaseRepository systemDatabaseRepository, ISystemCheckDatabaseRepository systemCheckDatabase, ITranslationService translationService, IRoleManager roleManager, IDatabaseRepository databaseRepository)
        {
            _systemDatabaseRepository = systemDatabaseRepository;
            _systemCheckDatabase = systemCheckDatabase;
            _translationService = translationService;
            _roleManager = roleManager;
            _databaseRepository = databaseRepository;
        }

        public IEnumerable<Domain.Database> GetUserDatabaseList(UserPrincipalities userPrincipalities)
        {
            var databases = _databaseRepository.ListDatabasesForUser(userPrincipalities);
            // Filtering and sorting are deferred, so the role check runs per database each time
            // the result is enumerated.
            return ExcludeReadOnlyDatabases(userPrincipalities, databases).OrderBy(x => x.Name);
        }

        public IEnumerable<Domain.Database> All() => _databaseRepository.GetAll().OrderBy(x => x.Name);

        public IEnumerable<Domain.System.DatabaseDetails> GetDatabases()
        {
            IEnumerable<Domain.System.DatabaseDetails> databases = _systemDatabaseRepository.GetDatabases();
            // Computed once before the loop, since it does not depend on the database.
            var prinoNexVersion = GetPrinoNexVersion();
            foreach (var db in databases)
            {
                var state = _systemCheckDatabase.CheckConnection(db);
                db.State = state;
                // Only a green status reads the database version; any other colour stores the
                // translated failure text in Version instead.
                if (db.State.Status == Domain.Enums.System.StatusColour.Green)
                {
                    db.Version = _systemCheckDatabase.GetDatabaseVersion(db).ToString();
                }
                else
                {
                    db.Version = _translationService.GetTranslation("FailedToConnectToTheDb");
                }

                // Compares strings, with the assembly version formatted by double.ToString under
                // the current culture.
                db.IsCurrentVersion = db.Version == prinoNexVersion.ToString();
            }

            return databases;
        }

        private double GetPrinoNexVersion()
        {
            var assembly = Assembly.GetExecutingAssembly();
            var fvi = System.Diagnostics.FileVersionInfo.GetVersionInfo(assembly.Location);
            var minor = fvi.ProductMinorPart;
            var build = fvi.ProductBuildPart;
            // The build part becomes tenths added to the minor part: minor 7 and build 3 give 7.3,
            // while build 12 gives 8.2. Dividing by 10.0 keeps the fraction that integer division
            // would drop.
            var version = minor + (build / 10.0);
            return version;
        }

        public IEnumerable<Domain.Database> ExcludeReadOnlyDatabases(UserPrincipalities userPrincipalities, IEnumerable<Domain.Database> databases)
        {
            // Keeps each database for which IsReadOnly returns false for this user and database
            // ID.
            return databases.Where(x => !_roleManager.IsReadOnly(userPrincipalities, x.Id));
        }
    }
}
