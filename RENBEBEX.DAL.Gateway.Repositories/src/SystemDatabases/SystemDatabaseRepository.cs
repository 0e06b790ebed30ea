/*
 * Adds, loads, updates and deletes data-database entries in the Gateway. Add and update both trim
 * the text fields, default null credentials to empty strings, and check the connection with the
 * injected checker, returning SaveError on a red status before any write. Both then save through
 * usp_Database_Save and invalidate the GatewayDatabase cache so later reads see the change. Adding
 * also matches server and database name to choose between insert and update, and runs the
 * dashboard cleanup for the resulting id. Reads filter the rows from usp_Database_Load and map
 * them with AutoMapper.
 */
using AutoMapper;
using RENBEBEX.BOL.Attributes;
using RENBEBEX.BOL.Domain.Databases;
using RENBEBEX.BOL.Domain.Enums.Databases;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Infrastructure;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;
using RENBEBEX.BOL.Managers.Dashboards;
using RENBEBEX.BOL.Services.Infrastructure;
using RENBEBEX.BOL.Services.Security;
using RENBEBEX.DAL.Gateway.Results.Databases;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENBEBEX.DAL.Gateway.Repositories.SystemDatabases
{
    [RegisterInService]
    public class SystemDatabaseRepository : BaseRepository, ISystemDatabaseRepository
    {
        private readonly IMapper _mapper;
        private readonly ISystemCheckDatabaseRepository _databaseChecker;

        public SystemDatabaseRepository(Lazy<GatewayContext> context, IMapper mapper, ISystemCheckDatabaseRepository databaseChecker) : base(context)
        {
            _mapper = mapper;
            _databaseChecker = databaseChecker;
        }

        /// <summary>
        /// Returns the save status with the database id, or with 0 when nothing was saved.
        /// </summary>
        public (DatabaseStatus, int) AddNewDatabaseToGateway(DatabaseDetails details)
        {
            if (details == null)
                return (DatabaseStatus.SaveError, 0);

            // stop trailing spaces causing clone error
            details.Server = details.Server.Trim();
            // Server, Database and DisplayName must be non-null at this point because Trim is
            // called on each of them.
            details.Database = details.Database.Trim();
            details.DisplayName = details.DisplayName.Trim();

            // Set defaults if null
            details.Username = details.Username ?? string.Empty;
            details.Password = details.Password ?? string.Empty;

            // The check uses the trimmed values and runs before any write, so a failed connection
            // leaves the Gateway untouched.
            if (_databaseChecker.CheckDataDatabaseConnection(details).Status == StatusColour.Red)
            {
                // Database not found. Leave.
                return (DatabaseStatus.SaveError, 0);
            }

            // The match ignores the display name and the deleted flag, so a soft-deleted entry for
            // the same server and database is reused rather than duplicated.
            var existingDb = Context.tblDatabases
                .FirstOrDefault(x => x.ServerName == details.Server
                                && x.DatabaseName == details.Database);

            // The cleanup manager is created through the service locator before saving and is used
            // once the final id is known.
            var cleanUpManager = ServiceLocator.Current.Create<DashboardDeletedDataCleanUpManager>();
            // Starts as "saved"; it stays that way only if a new row is inserted.
            var status = DatabaseStatus.Saved;
            if (existingDb == null)
            {
                // Id 0 inserts a new row; judging by how UpdateDatabase fills the same positions,
                // the two false arguments save it as not deleted and not plain text.
                Context.usp_Database_Save(
                    0,
                    details.DisplayName,
                    details.Server,
                    details.Database,
                    false,
                    false,
                    details.Username,
                    details.Password,
                    details.IsWinAuth);

                // The new id is found by reading the row back on display name, server and database
                // together.
                existingDb = Context.tblDatabases
                    .FirstOrDefault(x => x.Description == details.DisplayName
                    && x.ServerName == details.Server
                    && x.DatabaseName == details.Database);
            }
            else
            {
                // The same false arguments undelete a soft-deleted row, which is why a row with
                // bDeleted true reports PreviousDatabaseRecovered; with false or null it reports
                // DatabaseExists. The stored server and database names are kept, while the display
                // name and credentials are replaced.
                Context.usp_Database_Save(
                    existingDb.lDatabaseId,
                    details.DisplayName,
                    existingDb.ServerName,
                    existingDb.DatabaseName,
                    false,
                    false,
                    details.Username,
                    details.Password,
                    details.IsWinAuth);

                // A deleted row at the Gateway is recovered; any other database exists there.
                status = existingDb.bDeleted == true ? DatabaseStatus.PreviousDatabaseRecovered : DatabaseStatus.DatabaseExists;
            }

            // Runs after both branches, so inserts and updates alike drop the cached database
            // list.
            GatewayDatabase.InvalidateDatabaseCache();
            // Cleanup runs for the resulting id whether the row was inserted, recovered or already
            // present.
            cleanUpManager.CleanUpDatabase(existingDb.lDatabaseId);
            return (status, existingDb.lDatabaseId);
        }

        public void DeleteDatabase(int id)
        {
            Context.DeleteDatabase(id);
        }

        public DatabaseDetails? GetDatabase(int id)
        {
            // The id filter does not look at bDeleted, so a soft-deleted entry is still returned.
            var result = Context.usp_Database_Load()
                .Where(x => x.lDatabaseId == id)
                .FirstOrDefault();

            return _mapper.Map<DatabaseDetails>(result);
        }

        public IEnumerable<DatabaseDetails> GetDatabases()
        {
            // Rows with a null deleted flag count as active here.
            var result = Context.usp_Database_Load()
                .Where(x => x.bDeleted == false || x.bDeleted == null);

            return _mapper.Map<IEnumerable<DatabaseDetails>>(result);
        }

        public DatabaseStatus UpdateDatabase(DatabaseDetails database)
        {
            if (database == null)
            {
                return DatabaseStatus.SaveError;
            }

            // stop trailing spaces causing clone error
            database.Server = database.Server.Trim();
            database.Database = database.Database.Trim();
            database.DisplayName = database.DisplayName.Trim();

            // Set defaults if null
            database.Username = database.Username ?? string.Empty;
            database.Password = database.Password ?? string.Empty;

            // The stored row is loaded so its password and IsPlainText flag can be kept.
            var outDb = Context.usp_Database_Load()
                .Where(x => x.lDatabaseId == database.Id)
                .FirstOrDefault();


            // A blank password means "keep the current one" for SQL logins; for example, an empty
            // password on a non-Windows entry takes outDb.Password, while Windows authentication
            // always saves an empty password.
            if (string.IsNullOrEmpty(database.Password))
            {
                if (database.IsWinAuth)
                {
                    database.Password = string.Empty;
                }
                else
                {
                    database.Password = outDb?.Password;
                }
            }

            // Windows authentication always saves an empty username, whatever the caller sent.
            if (string.IsNullOrEmpty(database.Username) || database.IsWinAuth)
            {
                database.Username = string.Empty;
            }

            if (_databaseChecker.CheckDataDatabaseConnection(database).Status == StatusColour.Red)
            {
                // Database not found. Leave.
                return DatabaseStatus.SaveError;
            }

            // A row with database.Id must exist by now, because its IsPlainText flag is passed
            // through unchanged from outDb.
            Context.usp_Database_Save(
                   database.Id,
                   database.DisplayName,
                   database.Server,
                   database.Database,
                   database.Deleted,
                   outDb.IsPlainText,
                   database.Username,
                   database.Password,
                   database.IsWinAuth);
            // Invalidated after every successful update so cached database lists pick up the new
            // details.
            GatewayDatabase.InvalidateDatabaseCache();

            return DatabaseStatus.Saved;
        }
    }
}
