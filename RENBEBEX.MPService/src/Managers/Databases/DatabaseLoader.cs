/*
 * Builds the service's set of databases from the configured connection strings and registers them
 * with the database manager. Each connection string becomes a Database that CheckConnectionAsync
 * probes and classifies as Data or Gateway. Gateways then list their own linked data databases,
 * and every reachable data database loads its active importers. The existing root databases are
 * removed and the fresh ones added, and each data database gets service status rows for its
 * processes. The Database objects are changed in place throughout, and CheckConnectionAsync must
 * run before any setup step because the setup steps branch on the DatabaseType it sets.
 */
using System.Collections.Immutable;
using AutoMapper;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Importers;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Interfaces.Repositories.Data.AutoImporters;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Dashboards;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Infrastructure;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Upgrades;
using RENBEBEX.MPService.Domain.Configuration;
using RENBEBEX.MPService.Domain.Databases;
using RENBEBEX.MPService.Domain.Enums.Databases;
using RENBEBEX.MPService.Domain.Enums.Processes;
using RENBEBEX.MPService.Domain.Importers;
using RENBEBEX.MPService.Domain.Processes;
using RENBEBEX.MPService.Interfaces.Managers.Databases;
using RENBEBEX.MPService.Interfaces.Managers.Logging;
using RENBEBEX.MPService.Workers;

namespace RENBEBEX.MPService.Managers.Databases;

public class DatabaseLoader : IDatabaseLoader
{
    private readonly ILogManager _logManager;
    private readonly ConfigurationSettings _configurationSettings;
    /// <summary>
    /// Each factory below builds a repository bound to the Database passed in, so one loader can
    /// reach any number of databases.
    /// </summary>
    private readonly Func<Database, ISystemDatabaseRepository> _systemDatabaseRepositoryFunc;
    /// <summary>
    /// Unlike the factories, this repository is shared and takes the database's details on each
    /// call.
    /// </summary>
    private readonly ISystemCheckDatabaseRepository _systemCheckDatabaseRepository;
    private readonly Func<Database, IDatabaseVersionRepository> _databaseVersionRepositoryFunc;
    private readonly Func<Database, IDataDatabaseVersionRepository> _dataDatabaseVersionRepositoryFunc;
    private readonly Func<Database, IAutoImporterRepository> _autoImporterRepositoryFunc;
    private readonly IDatabaseManager _databaseManager;
    private readonly IMapper _mapper;
    private readonly Func<Database, IServiceStatusRepository> _serviceStatusRepositoryFunc;

    public DatabaseLoader(
        ILogManager logManager,
        ConfigurationSettings configurationSettings,
        Func<Database, ISystemDatabaseRepository> systemDatabaseRepositoryFunc,
        ISystemCheckDatabaseRepository systemCheckDatabaseRepository,
        Func<Database, IDatabaseVersionRepository> databaseVersionRepositoryFunc,
        Func<Database, IDataDatabaseVersionRepository> dataDatabaseVersionRepositoryFunc,
        Func<Database, IAutoImporterRepository> autoImporterRepositoryFunc,
        IDatabaseManager databaseManager,
        IMapper mapper,
        Func<Database, IServiceStatusRepository> serviceStatusRepositoryFunc)
    {
        _logManager = logManager;
        _configurationSettings = configurationSettings;
        _systemDatabaseRepositoryFunc = systemDatabaseRepositoryFunc;
        _systemCheckDatabaseRepository = systemCheckDatabaseRepository;
        _databaseVersionRepositoryFunc = databaseVersionRepositoryFunc;
        _dataDatabaseVersionRepositoryFunc = dataDatabaseVersionRepositoryFunc;
        _autoImporterRepositoryFunc = autoImporterRepositoryFunc;
        _databaseManager = databaseManager;
        _mapper = mapper;
        _serviceStatusRepositoryFunc = serviceStatusRepositoryFunc;
    }

    public async Task InitialiseAsync()
    {
        // The returned start time is passed to the closing log call so that it can report against
        // the start.
        DateTime startDateTime = await _logManager
            .InformationAsync<DatabaseLoader>("Initialising Databases from disk").ConfigureAwait(false);
        try
        {
            List<Database> databases = await GetDatabasesAsync().ConfigureAwait(false);
            List<Database> setupDatabases = [];
            // Gateways are set up before standalone data databases, and both before registration.
            // Each loop only picks entries whose DatabaseType was already set in
            // GetDatabasesAsync.
            await SetupGatewayDatabasesAsync(databases, setupDatabases).ConfigureAwait(false);
            await SetupDataDatabasesAsync(databases, setupDatabases).ConfigureAwait(false);

            // DatabaseType stays None when neither connection check succeeded, so this also covers
            // databases that could not be reached. They are still registered by the loop below.
            foreach (Database unknownDatabase in databases.Where(x => x.DatabaseType == DatabaseType.None))
            {
                setupDatabases.Add(unknownDatabase);
                await _logManager.WarningAsync<DatabaseLoader>(unknownDatabase, "Unknown database. Not setting up")
                    .ConfigureAwait(false);
            }

            // Every root the manager currently holds is removed first, so the configured list read
            // from disk is what ends up registered.
            foreach (Database database in _databaseManager.GetAllRoots())
            {
                await _databaseManager.RemoveAsync(database).ConfigureAwait(false);
            }

            foreach (Database database in databases)
            {
                // Caught per database, so one that fails to register (such as a gateway whose
                // linked database cannot be reached for its process options) does not stop the
                // databases after it from being registered.
                try
                {
                    await _databaseManager.AddOrUpdateAsync(database).ConfigureAwait(false);
                }
                catch (Exception exception)
                {
                    await _logManager.ErrorAsync<DatabaseLoader>(database, exception, "Failed to register Database")
                        .ConfigureAwait(false);
                }
            }

            // A database has a GatewayId only when SetupGatewayDatabaseAsync added it to a
            // gateway's linked list. The loop below therefore looks up its gateway in this same
            // collection.
            IEnumerable<Database> allDatabases = _databaseManager.GetAll();

            foreach (Database database in allDatabases.Where(x => x.DatabaseType == DatabaseType.Data))
            {
                IServiceStatusRepository serviceStatusRepository = _serviceStatusRepositoryFunc.Invoke(database);
                // Each process of a data database gets its own status row, keyed by the process
                // type's name and using that process's interval and timeout.
                foreach (ApplicationProcess process in database.Processes)
                {
                    await serviceStatusRepository.InitialiseAsync(process.ProcessType.ToString(), 1,
                        process.IntervalInMinutes, process.TimeOutInMinutes).ConfigureAwait(false);
                }

                // The file importer row takes its timeout from configuration rather than from a
                // process.
                await serviceStatusRepository.InitialiseAsync(
                    ConfigurationSettings.FileImporterApplicationName, 10, 1,
                    _configurationSettings.FileImportTimeOutMinutes).ConfigureAwait(false);

                // A linked data database also gets a row for its gateway's EmailProcessor, using
                // the gateway's interval and timeout. When the gateway is not found or has no such
                // process, no row is written.
                if (database.GatewayId.HasValue)
                {
                    Database? gateway =
                        allDatabases.FirstOrDefault(x => x.Id == database.GatewayId.Value);
                    ApplicationProcess? emailProcessor = gateway?.Processes.FirstOrDefault(x =>
                        x.ProcessType == ProcessType.EmailProcessor);
                    if (emailProcessor != null)
                    {
                        await serviceStatusRepository.InitialiseAsync(
                            emailProcessor.ProcessType.ToString(), 1,
                            emailProcessor.IntervalInMinutes, emailProcessor.TimeOutInMinutes)
                            .ConfigureAwait(false);
                    }
                }
            }

            await _logManager.DebugAsync<DatabaseLoader>(startDateTime, "Completed initialisation from disk")
                .ConfigureAwait(false);
        }
        catch (Exception exception)
        {
            // Any exception not handled per database ends the rest of initialisation here. It is
            // logged and not rethrown, so the returned task always completes normally.
            await _logManager.ErrorAsync<DatabaseWorker>(exception, startDateTime,
                    "Error initialising databases")
                .ConfigureAwait(false);
        }
    }

    public async Task CheckConnectionAsync(Database database)
    {
        // The data check is tried first. The gateway check runs only when the data check reports
        // Red, so any other non-green status marks the database failed without trying it as a
        // gateway.
        CheckState state = _systemCheckDatabaseRepository.CheckDataDatabaseConnection(database.ToDetails());
        // Cleared up front so that a database that connects now no longer carries an error from an
        // earlier check.
        database.ErrorMessage = string.Empty;
        if (state.Status == StatusColour.Green)
        {
            await _logManager.DebugAsync<DatabaseLoader>(database, "Successfully connected to Data Database")
                .ConfigureAwait(false);
            // DatabaseType is set only on success. A failed check leaves whatever type the
            // database already had.
            database.DatabaseType = DatabaseType.Data;
            database.ConnectionState = ConnectionState.Success;
        }
        else if (state.Status == StatusColour.Red)
        {
            state = _systemCheckDatabaseRepository.CheckGatewayDatabaseConnection(database.ToDetails());
            if (state.Status == StatusColour.Green)
            {
                await _logManager.DebugAsync<DatabaseLoader>(database, "Successfully connected to Gateway Database")
                    .ConfigureAwait(false);
                database.DatabaseType = DatabaseType.Gateway;
                database.ConnectionState = ConnectionState.Success;
            }
        }

        if (state.Status != StatusColour.Green)
        {
            // Falls back to Details when the check gave no ErrorMessage. For example, a Red result
            // with an empty ErrorMessage and Details "timeout" stores "timeout".
            if (string.IsNullOrEmpty(state.ErrorMessage))
            {
                database.ErrorMessage = state.Details;
            }
            else
            {
                database.ErrorMessage = state.ErrorMessage;
            }

            await _logManager.ErrorAsync<DatabaseLoader>(database, "Failed to connect to Data Database: {0}",
                database.ErrorMessage).ConfigureAwait(false);
            // Failed is what the setup methods test before doing further work on this database.
            database.ConnectionState = ConnectionState.Failed;
        }
    }

    public async Task SetupGatewayDatabaseAsync(Database gateway)
    {
        ISystemDatabaseRepository systemDatabaseRepository = _systemDatabaseRepositoryFunc.Invoke(gateway);
        DateTime startDateTime = await _logManager
            .DebugAsync<DatabaseLoader>(gateway, "Setting up Gateway Database").ConfigureAwait(false);
        // Stays null when listing fails, which the check below also uses to skip setup.
        IEnumerable<BOL.Domain.Databases.DatabaseDetails>? linkedDatabases = null;
        try
        {
            linkedDatabases = systemDatabaseRepository.GetDatabases();
            await _logManager
                .DebugAsync<DatabaseLoader>(gateway, "Loading {0} Data Databases for Gateway",
                    linkedDatabases.Count())
                .ConfigureAwait(false);
        }
        catch (Exception exception)
        {
            // Marks the gateway failed so the block below is skipped and the final failure message
            // is logged instead.
            gateway.ErrorMessage = exception.Message;
            gateway.ConnectionState = ConnectionState.Failed;
            await _logManager
                .ErrorAsync<DatabaseLoader>(gateway, exception, "Failed to Data Databases for Gateway")
                .ConfigureAwait(false);
        }

        // A gateway already marked Failed before this call is skipped as well, even when the
        // listing succeeded.
        if (gateway.ConnectionState != ConnectionState.Failed && linkedDatabases != null)
        {
            IDatabaseVersionRepository databaseUpgradeRepository =
                _databaseVersionRepositoryFunc.Invoke(gateway);
            try
            {
                // A version read failure is only logged. The linked databases are still processed.
                gateway.Version = await databaseUpgradeRepository.GetDatabaseVersionAsync().ConfigureAwait(false);
            }
            catch (Exception exception)
            {
                await _logManager
                    .ErrorAsync<DatabaseLoader>(gateway, exception, "Failed to read Gateway version")
                    .ConfigureAwait(false);
            }
            foreach (BOL.Domain.Databases.DatabaseDetails linkedDatabase in linkedDatabases)
            {
                // Each linked database gets a new Guid on every run, so the InternalId reported by
                // the gateway is what identifies it across runs.
                Database database = new(Guid.NewGuid(), DatabaseType.Data, linkedDatabase.Server, linkedDatabase.Database,
                    linkedDatabase.IsWinAuth, linkedDatabase.Username, linkedDatabase.Password)
                {
                    InternalId = linkedDatabase.Id,
                    FriendlyName = linkedDatabase.DisplayName
                };
                // Linked databases are checked like configured ones, and only those that connect
                // as Data are set up. The rest are still added or updated below, carrying their
                // failed state and error.
                await CheckConnectionAsync(database).ConfigureAwait(false);

                if (database is { DatabaseType: DatabaseType.Data, ConnectionState: ConnectionState.Success })
                {
                    await SetupDataDatabaseAsync(database).ConfigureAwait(false);
                }

                // When the gateway already holds an entry with the same InternalId, that object is
                // kept and refreshed, so its Id and any references to it stay valid.
                Database? gatewayDatabase =
                    gateway.LinkedDatabases.FirstOrDefault(x => x.InternalId == database.InternalId);
                if (gatewayDatabase == null)
                {
                    database.GatewayId = gateway.Id;
                    gateway.LinkedDatabases.Add(database);
                    await _logManager
                        .DebugAsync<DatabaseLoader>(database, "Added to Gateway Databases").ConfigureAwait(false);
                }
                else
                {
                    // Copies the fresh fields onto the existing entry, and the manager then
                    // reconciles its importers against the newly loaded ones.
                    gatewayDatabase.UpdateFields(database);
                    _databaseManager.UpdateImporters(gatewayDatabase, database);
                    await _logManager
                        .DebugAsync<DatabaseLoader>(database, "Updated Gateway version").ConfigureAwait(false);
                }
            }

            await _logManager.DebugAsync<DatabaseLoader>(gateway, startDateTime, "Gateway setup completed")
                .ConfigureAwait(false);
        }
        else
        {
            await _logManager
                .ErrorAsync<DatabaseLoader>(gateway, startDateTime, "Failed to setup Gateway Database")
                .ConfigureAwait(false);
        }
    }

    public async Task SetupDataDatabaseAsync(Database dataDatabase)
    {
        DateTime startDateTime = await _logManager
            .DebugAsync<DatabaseLoader>(dataDatabase, "Setting up Data Database")
            .ConfigureAwait(false);
        try
        {
            IDataDatabaseVersionRepository databaseUpgradeRepository =
                _dataDatabaseVersionRepositoryFunc.Invoke(dataDatabase);
            dataDatabase.Version = await databaseUpgradeRepository.GetDatabaseVersionAsync().ConfigureAwait(false);

            IAutoImporterRepository autoImporterRepository = _autoImporterRepositoryFunc.Invoke(dataDatabase);

            // Only importers with a positive Id are configured or counted. Others returned by the
            // repository are ignored.
            IEnumerable<Importer> importers = _mapper.Map<IEnumerable<Importer>>(await autoImporterRepository
                .GetActiveAsync().ConfigureAwait(false));

            await _logManager.DebugAsync<DatabaseLoader>(dataDatabase, "Configuring {0} active importers",
                    importers.Count(x => x.Id > 0))
                .ConfigureAwait(false);

            foreach (Importer importer in importers.Where(x => x.Id > 0))
            {
                importer.DatabaseId = dataDatabase.Id;
                // Every importer's timeout is overwritten with the configured file import timeout.
                importer.TimeOutInMinutes = _configurationSettings.FileImportTimeOutMinutes;
                // A new Id is added. For an Id already present, the existing Importer object is
                // updated in place instead of being replaced.
                if (!dataDatabase.Importers.TryAdd(importer.Id, importer))
                {
                    Importer activeImporter = dataDatabase.Importers[importer.Id];
                    activeImporter.Update(importer);
                }
            }

            // Drops importers that are no longer active. For example, existing keys {3, 5} and
            // active Ids {5, 7} leave 5 updated, 7 added, and 3 removed with a warning.
            foreach (int importerId in dataDatabase.Importers.Keys)
            {
                if (importers.All(x => x.Id != importerId))
                {
                    dataDatabase.Importers.TryRemove(importerId, out Importer? removedImporter);
                    await _logManager.WarningAsync<DatabaseLoader>(dataDatabase, "Importer {0} no longer active: {1}",
                        importerId, removedImporter?.Name).ConfigureAwait(false);
                }
            }
            await _logManager.DebugAsync<DatabaseLoader>(dataDatabase, startDateTime, "Data Database setup completed").ConfigureAwait(false);
        }
        catch (Exception exception)
        {
            // Any failure, including the version read, marks the database Failed. Importer changes
            // made before the failure stay in place.
            dataDatabase.ErrorMessage = exception.Message;
            dataDatabase.ConnectionState = ConnectionState.Failed;
            await _logManager
                .ErrorAsync<DatabaseLoader>(dataDatabase, exception, startDateTime,
                    "Failed to setup Data Database")
                .ConfigureAwait(false);
        }
    }

    private async Task SetupDataDatabasesAsync(List<Database> databases, List<Database> setupDatabases)
    {
        foreach (Database dataDatabase in databases.Where(x => x.DatabaseType == DatabaseType.Data))
        {
            await SetupDataDatabaseAsync(dataDatabase).ConfigureAwait(false);
            // Added after setup whatever the outcome, since SetupDataDatabaseAsync records
            // failures on the database itself.
            setupDatabases.Add(dataDatabase);
        }
    }

    private async Task SetupGatewayDatabasesAsync(List<Database> databases, List<Database> setupDatabases)
    {
        foreach (Database gateway in databases.Where(x => x.DatabaseType == DatabaseType.Gateway))
        {
            await SetupGatewayDatabaseAsync(gateway).ConfigureAwait(false);
            // As with data databases, added whether or not the gateway setup succeeded.
            setupDatabases.Add(gateway);
        }
    }

    private async Task<List<Database>> GetDatabasesAsync()
    {
        List<Database> databases = [];
        // Copied into an immutable list, so a later change to the configured list cannot alter
        // this enumeration.
        IEnumerable<ConnectionString> connectionStrings =
            _configurationSettings.Databases.ToImmutableList();
        await _logManager.DebugAsync<DatabaseLoader>("Loaded {0} connection strings from disk",
                connectionStrings.Count())
            .ConfigureAwait(false);
        foreach (ConnectionString connectionString in connectionStrings)
        {
            // Starts as None with a new Guid. CheckConnectionAsync on the next lines sets its type
            // and connection state, and checks run one database at a time.
            Database database = new(Guid.NewGuid(), DatabaseType.None, connectionString.Server,
                    connectionString.DatabaseName, connectionString.UseWinAuth, connectionString.Username,
                    connectionString.Password)
                { FriendlyName = connectionString.FriendlyName };
            databases.Add(database);
            await CheckConnectionAsync(database).ConfigureAwait(false);
        }

        return databases;
    }
}
