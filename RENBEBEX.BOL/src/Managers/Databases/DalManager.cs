/*
 * Builds Entity Framework Core SQL Server contexts for a data database. The static factories work
 * from ISettings and IConfiguration. They prefer the explicit DatabaseDetails, fall back to the
 * configured connection for CurrentDatabaseID, and return null when neither gives a connection
 * string. The instance factories look the database up by ID through the repository and return null
 * when it is not found. The long-running variants raise the command timeout to 900 seconds.
 */
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;
using RENBEBEX.BOL.Services.Infrastructure;
using RENBEBEX.DAL;
using RENBEBEX.DAL.Gateway.Results.Databases;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;

namespace RENBEBEX.BOL.Managers.Databases
{
    public sealed class DalManager
    {
        /// <summary>
        /// Used only by the instance factories. The static factories never touch it.
        /// </summary>
        private readonly ISystemDatabaseRepository _systemDatabaseRepository;

        public DalManager(ISystemDatabaseRepository systemDatabaseRepository)
        {
            _systemDatabaseRepository = systemDatabaseRepository;
        }

        /// <summary>
        /// Populates an <see cref="DataDBContext" /> instance.
        /// </summary>
        /// <returns>An instance of <see cref="DataDBContext" />.</returns>
        public static DataDBContext MP5DAL(ISettings settings, IConfiguration configuration)
        {
            // Stays empty unless one of the two branches below fills it, and an empty value makes
            // the method return null.
            var connectionString = string.Empty;
            usp_Database_Load_Result databaseToUse = settings.DatabaseDetails;

            try
            {
                // The explicit details are used only when the server and database names are both
                // set and the login is usable. A login is usable with Windows authentication, or
                // with both username and password present. For example, a SQL login with a blank
                // password falls through to the ID-based branch. The null-conditional on
                // ServerName also sends a null DatabaseDetails to that branch before any other
                // member is read.
                if (!string.IsNullOrEmpty(databaseToUse?.ServerName) && !string.IsNullOrEmpty(databaseToUse.DatabaseName)
                    && (databaseToUse.IsWinAuth || (!string.IsNullOrEmpty(databaseToUse.Username) && !string.IsNullOrEmpty(databaseToUse.Password))))
                {
                    connectionString = MPDatabase.CreateConnectionString(databaseToUse.ServerName, databaseToUse.DatabaseName, databaseToUse.Username, databaseToUse.Password, 60, databaseToUse.IsWinAuth);
                }
                else
                {
                    // A null ID compares as false here, so null and any value of 0 or below both
                    // leave the string empty.
                    if (settings.CurrentDatabaseID > 0)
                    {
                        connectionString = MPDatabase.GetEntityFrameworkConnectionString(settings.CurrentDatabaseID.GetValueOrDefault(), configuration);
                    }
                }
                if (string.IsNullOrEmpty(connectionString)) return null;
            }
            catch (ArgumentNullException)
            {
                return null;
            }

            try
            {
                // Uses the provider's default command timeout. The context receives
                // CurrentDatabaseID, or 0 when it is null, which can happen when the explicit
                // details were used.
                var options = new DbContextOptionsBuilder()
                    .UseSqlServer(connectionString).Options;
                return new DataDBContext(options, settings.CurrentDatabaseID.GetValueOrDefault());
            }
            catch (Microsoft.Data.SqlClient.SqlException)
            {
                return null;
            }
        }

        /// <summary>
        /// Populates an <see cref="DataDBContextLongRunning" /> instance.
        /// </summary>
        /// <returns>An instance of <see cref="DataDBContextLongRunning" />.</returns>
        public static DataDBContextLongRunning MP5DALLongRunning(ISettings settings, IConfiguration configuration)
        {
            var connectionString = string.Empty;
            usp_Database_Load_Result databaseToUse = settings.DatabaseDetails;

            try
            {
                if (!string.IsNullOrEmpty(databaseToUse?.ServerName) && !string.IsNullOrEmpty(databaseToUse.DatabaseName)
                    && (databaseToUse.IsWinAuth || (!string.IsNullOrEmpty(databaseToUse.Username) && !string.IsNullOrEmpty(databaseToUse.Password))))
                {
                    connectionString = MPDatabase.CreateConnectionString(databaseToUse.ServerName, databaseToUse.DatabaseName, databaseToUse.Username, databaseToUse.Password, 60, databaseToUse.IsWinAuth);
                }
                else
                {
                    if (settings.CurrentDatabaseID > 0)
                    {
                        connectionString = MPDatabase.GetEntityFrameworkConnectionString(settings.CurrentDatabaseID.GetValueOrDefault(), configuration);
                    }
                }
                if (string.IsNullOrEmpty(connectionString)) return null;
            }
            catch (ArgumentNullException)
            {
                return null;
            }


            try
            {
                var options = new DbContextOptionsBuilder()
                    .UseSqlServer(connectionString, config =>
                    {
                        config.CommandTimeout(900); // Timeout in 15 minutes
                    })
                    .Options;
                return new DataDBContextLongRunning(options, settings.CurrentDatabaseID.GetValueOrDefault());
            }
            catch (Microsoft.Data.SqlClient.SqlException)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns null when the repository has no database with this ID. Otherwise the connection
        /// string comes from the stored server, database and credentials, and commands get 360
        /// seconds, which is six minutes.
        /// </summary>
        public DataDBContext MP5DAL(int databaseId)
        {
            DataDBContext dataDBContext = null;
            var dataBaseDetails = _systemDatabaseRepository.GetDatabase(databaseId);
            if (dataBaseDetails != null)
            {
                var connectionString = MPDatabase.CreateSqlConnectionString(dataBaseDetails.Server, dataBaseDetails.Database, dataBaseDetails.Username, dataBaseDetails.Password, 30, dataBaseDetails.IsWinAuth);
                var options = new DbContextOptionsBuilder()
                    .UseSqlServer(connectionString, x => x.CommandTimeout(360))
                    .Options;
                dataDBContext = new DataDBContext(options, databaseId);
            }
            return dataDBContext;
        }

        /// <summary>
        /// Same lookup and null result as MP5DAL(int), but commands get 900 seconds instead of 360.
        /// </summary>
        public DataDBContextLongRunning MP5DALLongRunning(int databaseId)
        {
            DataDBContextLongRunning dataDBContext = null;
            var dataBaseDetails = _systemDatabaseRepository.GetDatabase(databaseId);
            if (dataBaseDetails != null)
            {
                var connectionString = MPDatabase.CreateSqlConnectionString(dataBaseDetails.Server, dataBaseDetails.Database, dataBaseDetails.Username, dataBaseDetails.Password, 30, dataBaseDetails.IsWinAuth);
                var options = new DbContextOptionsBuilder()
                    .UseSqlServer(connectionString, config =>
                    {
                        config.CommandTimeout(900); // Timeout in 15 minutes
                    })
                    .Options;
                dataDBContext = new DataDBContextLongRunning(options, databaseId);
            }
            return dataDBContext;
        }
    }
}
