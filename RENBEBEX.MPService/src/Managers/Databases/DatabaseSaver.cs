/*
 * Adds, updates and removes databases by first testing the connection and then preparing the
 * database according to its type through IDatabaseLoader. It then registers the database with
 * IDatabaseManager. After each successful save or removal, the connection strings of all root
 * databases (those without a gateway) are persisted as secrets.
 */
using RENBEBEX.MPService.Domain.Databases;
using RENBEBEX.MPService.Interfaces.Managers.Databases;
using RENBEBEX.MPService.Interfaces.Managers.Logging;
using RENBEBEX.MPService.Interfaces.Services.Configuration;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.MPService.Managers.Databases
{
    public class DatabaseSaver : IDatabaseSaver
    {
        private readonly ILogManager _logManager;
        private readonly IDatabaseManager _databaseManager;
        private readonly IDatabaseLoader _databaseLoader;
        private readonly IConfigurationSettingService _configurationSettingService;
       
        public DatabaseSaver(ILogManager logManager, IDatabaseManager databaseManager, IDatabaseLoader databaseLoader, IConfigurationSettingService configurationSettingService)
        {
            _logManager = logManager;
            _databaseManager = databaseManager;
            _databaseLoader = databaseLoader;
            _configurationSettingService = configurationSettingService;
        }

        public async Task<Database> UpdateAsync(Database updatedDatabase)
        {
            await _logManager.DebugAsync<DatabaseSaver>(updatedDatabase, "Updating Database").ConfigureAwait(false);
            // A blank password on a non-Windows-auth update means the stored password is kept; if
            // no stored database exists, it stays blank.
            if (updatedDatabase.UseWinAuth == false && string.IsNullOrEmpty(updatedDatabase.Password))
            {
                var existingDatabase = _databaseManager.GetById(updatedDatabase.Id);
                if(existingDatabase != null)
                {
                    updatedDatabase.Password = existingDatabase.Password;
                }
            }

            var saved = await ProcessDatabaseAsync(updatedDatabase).ConfigureAwait(false);
            return saved;
        }

        public async Task<Database> AddAsync(Database newDatabase)
        {
            await _logManager.DebugAsync<DatabaseSaver>(newDatabase, "Adding new Database").ConfigureAwait(false);
            // A new Guid is assigned so the new database never merges into an existing entry by
            // Id.
            newDatabase.Id = Guid.NewGuid();

            var savedDatabase = await ProcessDatabaseAsync(newDatabase).ConfigureAwait(false);
            return savedDatabase;
        }

        public async Task RemoveAsync(Guid databaseId)
        {
            var database = _databaseManager.GetById(databaseId);
            if(database != null)
            {
                await _logManager.DebugAsync<DatabaseSaver>(database, "Removing Database").ConfigureAwait(false);
                await _databaseManager.RemoveAsync(database).ConfigureAwait(false);
                IEnumerable<Database> roots = _databaseManager.GetAllRoots();
                // The list is rebuilt from the roots left after removal, so the removed database's
                // connection string is no longer saved.
                var connectionStrings = _databaseManager.GetAllRoots().Select(x => x.ToConnectionString());
                _configurationSettingService.SaveSecrets(connectionStrings);
            }            
        }


        /// <summary>
        /// The database is registered only when CheckConnectionAsync leaves ConnectionState at
        /// Success and the type is not None. Otherwise it is returned unsaved, carrying whatever
        /// state the check set.
        /// </summary>
        private async Task<Database> ProcessDatabaseAsync(Database database)
        {
            await _databaseLoader.CheckConnectionAsync(database).ConfigureAwait(false);
            if (database.ConnectionState == Domain.Enums.Databases.ConnectionState.Success && database.DatabaseType != Domain.Enums.Databases.DatabaseType.None)
            {
                if (database.DatabaseType == Domain.Enums.Databases.DatabaseType.Gateway)
                {
                    await _databaseLoader.SetupGatewayDatabaseAsync(database).ConfigureAwait(false);
                }
                else
                {
                    await _databaseLoader.SetupDataDatabaseAsync(database).ConfigureAwait(false);
                }

                // The Id is replaced with the stored entry's Id, which differs when the manager
                // merged this object into an equal existing entry.
                database.Id = await _databaseManager.AddOrUpdateAsync(database).ConfigureAwait(false);
                var connectionStrings = _databaseManager.GetAllRoots().Select(x => x.ToConnectionString());
                _configurationSettingService.SaveSecrets(connectionStrings);
            }

            return database;
        }
    }
}
