/*
 * Runs a background loop that keeps the known databases in step with their sources. After a
 * one-time loader initialisation, each cycle checks every root database's connection, re-runs
 * setup only for those whose connection state is Success, then passes every database, ordered by
 * type, to the manager's add-or-update. Errors are logged per database, per cycle and for the
 * whole loop, so one failed cycle does not stop the worker. Cancellation exceptions pass every
 * filter, so host shutdown ends the loop.
 */
using RENBEBEX.MPService.Domain.Databases;
using RENBEBEX.MPService.Domain.Enums.Databases;
using RENBEBEX.MPService.Interfaces.Managers.Databases;
using RENBEBEX.MPService.Interfaces.Managers.Logging;

namespace RENBEBEX.MPService.Workers
{
    public class DatabaseWorker : BackgroundService
    {
        private readonly ILogManager _logManager;
        private readonly IDatabaseManager _databaseManager;
        private readonly IDatabaseLoader _databaseLoader;

        /// <summary>
        /// This is the pause after one cycle ends and before the next begins, defaulting to 60000
        /// ms (one minute). Cycle time is not subtracted, so a 10 s cycle gives about 70 s between
        /// starts.
        /// </summary>
        public int MillisecondsDelay { get; set; } = 60000;

        public DatabaseWorker(ILogManager logManager,
                              IDatabaseManager databaseManager,
                              IDatabaseLoader databaseLoader)
        {
            _logManager = logManager;
            _databaseManager = databaseManager;
            _databaseLoader = databaseLoader;
        }

        protected override async Task ExecuteAsync(CancellationToken stoppingToken)
        {
            try
            {
                await _databaseLoader.InitialiseAsync().ConfigureAwait(false);

                while (!stoppingToken.IsCancellationRequested)
                {
                    try
                    {
                        var startDateTime = await _logManager.DebugAsync<DatabaseWorker>("Checking for changes in Databases").ConfigureAwait(false);

                        //Lets check the database connection to check for connection outage
                        var allDatabases = _databaseManager.GetAllRoots();
                        foreach (var database in allDatabases)
                        {
                            await _databaseLoader.CheckConnectionAsync(database).ConfigureAwait(false);
                        }

                        //Now lets do an update to see if theres any changes in the database
                        foreach (var database in allDatabases.Where(x => x.ConnectionState == ConnectionState.Success))
                        {
                            await UpdateDatabaseAsync(database).ConfigureAwait(false);
                        }

                        //Update with new changes that there is in the database
                        foreach (var database in allDatabases.OrderBy(x => x.DatabaseType))
                        {
                            await _logManager.DebugAsync<DatabaseWorker>(database, "Updating changes").ConfigureAwait(false);
                            // Caught per database, so one that fails to update does not skip the
                            // databases after it on every cycle.
                            try
                            {
                                await _databaseManager.AddOrUpdateAsync(database).ConfigureAwait(false);
                            }
                            catch (Exception ex) when (ex is not (TaskCanceledException or OperationCanceledException))
                            {
                                await _logManager.ErrorAsync<DatabaseWorker>(database, ex, startDateTime, "Error Updating Database").ConfigureAwait(false);
                            }
                        }

                        await _logManager.DebugAsync<DatabaseWorker>(startDateTime, "Finished checking changes in Databases").ConfigureAwait(false);
                    }
                    catch (Exception ex) when (ex is not (TaskCanceledException or OperationCanceledException))
                    {
                        await _logManager.ErrorAsync<DatabaseWorker>(ex, DateTime.UtcNow, "Error Updating Databases").ConfigureAwait(false);
                    }
                    // When the stopping token fires, this throws a cancellation exception that no
                    // filter catches, ending ExecuteAsync without an error log.
                    await Task.Delay(MillisecondsDelay, stoppingToken).ConfigureAwait(false);
                }
            }
            catch (Exception ex) when (ex is not (TaskCanceledException or OperationCanceledException))
            {
                await _logManager.ErrorAsync<DatabaseWorker>(ex, DateTime.UtcNow, "Unrecoverable Error").ConfigureAwait(false);
                throw;
            }
        }


        private async Task UpdateDatabaseAsync(Database database)
        {
            // Gateway databases get gateway setup, and every other type goes through data setup.
            if (database.DatabaseType == DatabaseType.Gateway)
            {
                await _databaseLoader.SetupGatewayDatabaseAsync(database).ConfigureAwait(false);
            }
            else
            {
                await _databaseLoader.SetupDataDatabaseAsync(database).ConfigureAwait(false);
            }
        }
    }
}
