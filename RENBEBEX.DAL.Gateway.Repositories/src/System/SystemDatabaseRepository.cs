/*
 * Manages the gateway's registered databases. Adding and updating first test the connection
 * through the injected checker and return ConnectionFailure when the input is null or the status
 * is red. Saves go through the context's database save procedure. After each save the gateway
 * database cache is invalidated, so later reads see the change. Added or re-saved databases are
 * also passed to the deleted-data cleanup manager taken from the service locator.
 */
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.System;
using RENBEBEX.BOL.Domain.System;
using RENBEBEX.BOL.Enums;
using RENBEBEX.BOL.Interfaces.Repositories.Data;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using RENBEBEX.BOL.Managers;
using RENBEBEX.BOL.Services;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENBEBEX.DAL.Gateway.Repositories.System
{
    public class SystemDatabaseRepository : BaseRepository, ISystemDatabaseRepository
    {
        private readonly IMapper _mapper;
        private readonly ISystemCheckDatabaseRepository _databaseChecker;

        public SystemDatabaseRepository(Lazy<GatewayContext> context, IMapper mapper, ISystemCheckDatabaseRepository databaseChecker) : base(context)
        {
            _mapper = mapper;
            _databaseChecker = databaseChecker;
        }

        public DatabaseStatus AddNewDatabaseToGateway(DatabaseDetails details)
        {
            // Because || short-circuits, the connection check runs only when details is not null.
            // When the check fails, nothing is written.
            if (details == null || _databaseChecker.CheckConnection(details).Status == StatusColour.Red)
            {
                return DatabaseStatus.ConnectionFailure;
            }

            // Server name plus database name identify an existing registration, so registering the
            // same pair again updates that row instead of adding a second one.
            var database = Context.tblDatabases.Where(x => x.ServerName == details.Server && x.DatabaseName == details.Database).FirstOrDefault();
            var dataCleanupManager = ServiceLocator.Current.Create<DashboardDeletedDataCleanUpManager>();

            if (database == null)
            {
                // An id of 0 is passed for the new row. Its generated ID is not returned here, so
                // the row is read back below by display name, server and database name before the
                // cleanup call uses database.ID.
                Context.usp_Database_Save(0, details.DisplayName, details.Server, details.Database, null, null, false, false, details.Username, details.Password, details.IsWinAuth);
                Context.SaveChanges();
                database = Context.tblDatabases.Where(x => x.Description == details.DisplayName && x.ServerName == details.Server && x.DatabaseName == details.Database).FirstOrDefault();
                GatewayDatabase.InvalidateDatabaseCache();

                dataCleanupManager.CleanUpDatabase(database.ID);

                return DatabaseStatus.Added;
            }

            // For an existing row, the stored server name, database name, admin email and
            // connection options are kept. Only the display name and the credentials come from
            // details.
            Context.usp_Database_Save(database.ID, details.DisplayName, database.ServerName, database.DatabaseName, database.AdminEmail, database.ConnectionOptions, false, false, details.Username, details.Password, details.IsWinAuth);
            Context.SaveChanges();
            GatewayDatabase.InvalidateDatabaseCache();

            dataCleanupManager.CleanUpDatabase(database.ID);

            return DatabaseStatus.Updated;
        }

        public void DeleteDatabase(int id)
        {
            Context.DeleteDatabase(id);
        }

        public DatabaseDetails GetDatabase(int id)
        {
            var database = Context.usp_Database_Load().Where(x => x.ID == id).FirstOrDefault();

            return _mapper.Map<DatabaseDetails>(database);
        }

        public IEnumerable<DatabaseDetails> GetDatabases()
        {
            // A null bDeleted counts as not deleted, so rows without the flag are still listed.
            var databases = Context.usp_Database_Load().Where(x => x.bDeleted == false || x.bDeleted == null);

            return _mapper.Map<IEnumerable<DatabaseDetails>>(databases);
        }

        public DatabaseStatus UpdateDatabase(DatabaseDetails database)
        {
            if (database == null || _databaseChecker.CheckConnection(database).Status == StatusColour.Red)
            {
                return DatabaseStatus.ConnectionFailure;
            }

            var existingDatabase = Context.usp_Database_Load().Where(x => x.ID == database.Id).FirstOrDefault();

            // An empty password keeps the stored one for SQL logins, while Windows authentication
            // saves an empty password. Example: with IsWinAuth false, Password "" and a stored
            // password, the stored value is saved.
            if (string.IsNullOrEmpty(database.Password))
            {
                if (database.IsWinAuth)
                {
                    database.Password = string.Empty;
                }
                else
                {
                    database.Password = existingDatabase?.Password;
                }
            }

            // Username becomes an empty string under Windows authentication and whenever none was
            // given.
            if (string.IsNullOrEmpty(database.Username) || database.IsWinAuth)
            {
                database.Username = string.Empty;
            }

            // Admin email, connection options and the plain-text flag come from the stored row,
            // while the deleted flag comes from the caller.
            Context.usp_Database_Save(database.Id, database.DisplayName, database.Server, database.Database, existingDatabase.AdminEmail, existingDatabase.ConnectionOptions, database.Deleted, existingDatabase.IsPlainText, database.Username, database.Password, database.IsWinAuth);
            GatewayDatabase.InvalidateDatabaseCache();

            return DatabaseStatus.Updated;
        }
    }
}
