/*
 * Builds Entity Framework Core contexts for SQL Server databases, in a standard and a long-running
 * flavour. The static overloads take connection details from ISettings: explicit server details
 * win, and otherwise the CurrentDatabaseID is resolved through configuration. They return null
 * when no connection string results or when building fails with ArgumentNullException or
 * SqlException. The instance overloads resolve a database ID through the injected
 * ISystemDatabaseRepository and return null when none is found. Each call creates a new context
 * that the caller must dispose, as CustomFormDataManager does with using blocks.
 */
using System;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.SqlServer.Infrastructure.Internal;
using Microsoft.Extensions.Configuration;

namespace RENBEBEX.BOL
{
    public sealed class DalManager
    {
        /// <summary>
        /// Used only by the instance overloads to turn a database ID into server and login details.
        /// </summary>
        private readonly ISystemDatabaseRepository _systemDatabaseRepository;

        public DalManager(ISystemDatabaseRepository systemDatabaseRepository)
        {
            _systemDatabaseRepository = systemDatabaseRepository;
        }

        /// <summary>
        /// Get an instance of the MPDatabase DB.
        /// </summary>
        public static RENBEBEX.DAL.DataDBContext MP5DAL(Interfaces.ISettings settings, IConfiguration configuration)
        {
            string connString = null;
            var chemicalRoutesDatabaseDetails = settings.DatabaseDetails;
            try
            {
                // Explicit details win when the server and database names are set and either
                // Windows authentication is on or both username and password are present. For
                // example, a SQL login with an empty password falls through to the ID path. The
                // null-conditional tests run first, so IsWinAuth is read only once the details are
                // known to be non-null.
                if (!string.IsNullOrEmpty(chemicalRoutesDatabaseDetails?.ServerName)
                    && !string.IsNullOrEmpty(chemicalRoutesDatabaseDetails?.DatabaseName)
                    && (chemicalRoutesDatabaseDetails.IsWinAuth || (!string.IsNullOrEmpty(chemicalRoutesDatabaseDetails?.Username)
                        && !string.IsNullOrEmpty(chemicalRoutesDatabaseDetails?.Password))))
                {
                    connString = DAL.MPDatabase.CreateConnectionString(
                        chemicalRoutesDatabaseDetails.ServerName
                        , chemicalRoutesDatabaseDetails.DatabaseName
                        , chemicalRoutesDatabaseDetails.Username
                        , chemicalRoutesDatabaseDetails.Password
                        , connectTimeout: 60
                        , chemicalRoutesDatabaseDetails.IsWinAuth
                        );
                }
                else if (settings.CurrentDatabaseID > 0)
                {
                    connString = DAL.MPDatabase.GetEntityFrameworkConnectionString(settings.CurrentDatabaseID.GetValueOrDefault(), configuration);
                }

                if (string.IsNullOrEmpty(connString))
                {
                    return null;
                }
            }
            catch (ArgumentNullException)
            {
                // Only an ArgumentNullException from building the string becomes a null result;
                // other exceptions propagate to the caller.
                return null;
            }
                
            try
            {
                var options = new DbContextOptionsBuilder()
                    .UseSqlServer(connString)
                    .Options;

                // databaseId comes from settings and is 0 when unset, even when the explicit
                // details built the connection.
                return new RENBEBEX.DAL.DataDBContext(options, databaseId: settings.CurrentDatabaseID.GetValueOrDefault());
            }
            catch (Microsoft.Data.SqlClient.SqlException)
            {
                // A SqlException while building the options or the context yields null instead of
                // an exception.
                return null;
            }
        }

        /// <summary>
        /// Get a long running instance of the MPDatabase DB.
        /// </summary>
        public static RENBEBEX.DAL.DataDBContextLongRunning MP5DALLongRunning(Interfaces.ISettings settings, IConfiguration configuration)
        {
            string connString = null;
            var chemicalRoutesDatabaseDetails = settings.DatabaseDetails;
            try
            {
                if (!string.IsNullOrEmpty(chemicalRoutesDatabaseDetails?.ServerName)
                    && !string.IsNullOrEmpty(chemicalRoutesDatabaseDetails?.DatabaseName)
                    && (chemicalRoutesDatabaseDetails.IsWinAuth || (!string.IsNullOrEmpty(chemicalRoutesDatabaseDetails?.Username)
                        && !string.IsNullOrEmpty(chemicalRoutesDatabaseDetails?.Password))))
                {
                    connString = DAL.MPDatabase.CreateConnectionString(
                        chemicalRoutesDatabaseDetails.ServerName
                        , chemicalRoutesDatabaseDetails.DatabaseName
                        , chemicalRoutesDatabaseDetails.Username
                        , chemicalRoutesDatabaseDetails.Password
                        , connectTimeout: 60
                        , chemicalRoutesDatabaseDetails.IsWinAuth
                        );
                }
                else if (settings.CurrentDatabaseID > 0)
                {
                    connString = DAL.MPDatabase.GetEntityFrameworkConnectionString(settings.CurrentDatabaseID.GetValueOrDefault(), configuration);
                }

                if (string.IsNullOrEmpty(connString))
                {
                    return null;
                }
            }
            catch (ArgumentNullException)
            {
                return null;
            }

            try
            {
                var options = new DbContextOptionsBuilder()
                    .UseSqlServer(connString, config =>
                    {
                        // This allows 900 seconds, fifteen minutes, per command, whereas MP5DAL
                        // leaves the provider default.
                        config.CommandTimeout(900);
                    }).Options;

                return new RENBEBEX.DAL.DataDBContextLongRunning(options, databaseId: settings.CurrentDatabaseID.GetValueOrDefault());
            }
            catch (Microsoft.Data.SqlClient.SqlException)
            {
                return null;
            }
        }

        /// <summary>
        /// Get an instance of the MPDatabase DB.
        /// </summary>
        public RENBEBEX.DAL.DataDBContext MP5DAL(int databaseId)
        {
            // Stays null when the repository finds no database for the ID, and callers receive
            // that null.
            RENBEBEX.DAL.DataDBContext MP5Context = null;

            var database = _systemDatabaseRepository.GetDatabase(databaseId);

            if (database != null)
            {
                // This path uses CreateSqlConnectionString with a connect timeout of 30, instead
                // of the 60 used by the static overloads.
                var connString = DAL.MPDatabase.CreateSqlConnectionString(database.Server, database.Database, database.Username, database.Password, connectTimeout: 30, database.IsWinAuth);
                // Commands here may run 360 seconds, six minutes, before timing out.
                MP5Context = new RENBEBEX.DAL.DataDBContext(new DbContextOptionsBuilder().UseSqlServer(connString, x => x.CommandTimeout(360)).Options, databaseId);
            }

            return MP5Context;
        }

        /// <summary>
        /// Get a long running instance of the MPDatabase DB.
        /// </summary>
        public RENBEBEX.DAL.DataDBContextLongRunning MP5DALLongRunning(int databaseId)
        {
            RENBEBEX.DAL.DataDBContextLongRunning MP5Context = null;

            var database = _systemDatabaseRepository.GetDatabase(databaseId);

            if (database != null)
            {
                var connString = DAL.MPDatabase.CreateSqlConnectionString(database.Server, database.Database, database.Username, database.Password, connectTimeout: 30, database.IsWinAuth);
                MP5Context = new RENBEBEX.DAL.DataDBContextLongRunning(new DbContextOptionsBuilder().UseSqlServer(connString, config =>
                {
                    // Same lookup as MP5DAL(int), but it builds the long-running context type with
                    // a 900-second command timeout.
                    config.CommandTimeout(900);
                }).Options, databaseId);
            }

            return MP5Context;
        }
    }
}
