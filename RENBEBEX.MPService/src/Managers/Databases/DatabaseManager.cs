/*
 * Keeps an in-memory registry of Database objects keyed by Id, merges incoming Database objects
 * into it, and sends a SignalR notification to all hub clients when the registry changes.
 * AddOrUpdateAsync hands the incoming object to ResolveChangeAsync. That method either merges it
 * into the stored entry (fields, gateway, importers, processes) or adds it. It then recurses into
 * the linked databases, storing each one with the parent's Id as its GatewayId.
 * SetupProcessesAsync gives a database its default scheduled processes, reading timings from a
 * per-database options repository and falling back to configured defaults. Each Database's Lock is
 * held while its linked databases, importers or file counts are rewritten.
 */
using RENBEBEX.MPService.Domain.Configuration;
using RENBEBEX.MPService.Domain.Databases;
using RENBEBEX.MPService.Domain.Enums.Databases;
using RENBEBEX.MPService.Domain.Enums.Processes;
using RENBEBEX.MPService.Domain.Importers;
using RENBEBEX.MPService.Domain.Processes;
using RENBEBEX.MPService.Interfaces.Managers.Databases;
using RENBEBEX.MPService.Interfaces.Services.Hubs;
using RENBEBEX.MPService.Services.Hubs;
using Microsoft.AspNetCore.SignalR;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Threading.Tasks;
using DataOptionsRepository = RENBEBEX.BOL.Interfaces.Repositories.Data.Options.IOptionsRepository;
using GatewayOptionsRepository = RENBEBEX.BOL.Interfaces.Repositories.Gateway.Options.IOptionsRepository;

namespace RENBEBEX.MPService.Managers.Databases
{
    public class DatabaseManager : IDatabaseManager
    {
        private readonly IHubContext<NotificationHub, IHubClient> _hubContext;
        private readonly ConfigurationSettings _configurationSettings;        
        /// <summary>
        /// Factories that open an options repository for a given database; SetupProcessesAsync uses
        /// the gateway one for Gateway databases and the data one for Data databases.
        /// </summary>
        private readonly Func<Database, DataOptionsRepository> _dataOptionsFunc;
        private readonly Func<Database, GatewayOptionsRepository> _gatewayOptionsFunc;
        /// <summary>
        /// Registry of every known database, roots and linked ones alike, keyed by Id.
        /// </summary>
        private readonly ConcurrentDictionary<Guid, Database> _databases = new ConcurrentDictionary<Guid, Database>();

        public DatabaseManager(IHubContext<NotificationHub, IHubClient> hubContext, ConfigurationSettings configurationSettings, Func<Database, DataOptionsRepository> dataOptionsFunc, Func<Database, GatewayOptionsRepository> gatewayOptionsFunc)
        {
            _hubContext = hubContext;
            _configurationSettings = configurationSettings;
            _dataOptionsFunc = dataOptionsFunc;
            _gatewayOptionsFunc = gatewayOptionsFunc;
        }

        /// <summary>
        /// The snapshot is taken at call time, but because Select is not materialized, the clones
        /// are made only as the caller enumerates the result.
        /// </summary>
        public IEnumerable<Database> GetAll() { return _databases.Values.ToImmutableList().Select(x => (Database)x.Clone()); }
        /// <summary>
        /// Roots are the entries without a GatewayId; linked databases get one in
        /// ResolveChangeAsync, so they are left out here.
        /// </summary>
        public IEnumerable<Database> GetAllRoots() { return _databases.Values.ToImmutableList().Where(x => x.GatewayId == null).Select(x => (Database)x.Clone()).ToList(); }
        /// <summary>
        /// Scans a snapshot of the values instead of using the key, and returns the stored instance
        /// rather than a clone, so changes the caller makes land directly in the registry.
        /// </summary>
        public Database? GetById(Guid databaseId) { return _databases.Values.ToImmutableList().FirstOrDefault(x => x.Id == databaseId); }

        #region Save
        public async Task<Guid> AddOrUpdateAsync(Database database)
        {
            // The returned Id is that of the stored entry, which can differ from the input's Id
            // when ResolveChangeAsync matched the input to an entry by equality.
            var (changed, saved) = await ResolveChangeAsync(database).ConfigureAwait(false);
            if (changed)
            {
                await _hubContext.Clients.All.DatabasesUpdatedAsync().ConfigureAwait(false);
            }

            return saved.Id;
        }

        /// <summary>
        /// Removes the database's linked entries, detaches it from every other entry's linked list,
        /// then removes the database itself; clients are notified only if at least one registry
        /// entry was actually removed.
        /// </summary>
        public async Task RemoveAsync(Database database)
        {
            bool changed = false;
            try
            {
                await database.Lock.WaitAsync().ConfigureAwait(false);
                foreach (var linked in database.LinkedDatabases)
                {
                    // The KeyValuePair overload removes the entry only if the value stored under
                    // that Id equals linked.
                    if (_databases.TryRemove(new KeyValuePair<Guid, Database>(linked.Id, linked)))
                    {
                        changed = true;
                    }
                }

                // Iterates a fixed copy of the values, so the loop does not run over the live
                // collection while entries are being edited.
                foreach (var other in _databases.Values.ToImmutableArray())
                {
                    other.LinkedDatabases.Remove(database);
                }

                if (_databases.TryRemove(new KeyValuePair<Guid, Database>(database.Id, database)))
                {
                    changed = true;
                }

                if (changed)
                {
                    await _hubContext.Clients.All.DatabasesUpdatedAsync().ConfigureAwait(false);
                }
            }
            finally
            {
                database.Lock.Release();
            }
        }

        /// <summary>
        /// Returns whether anything changed and the instance that now lives in the registry. Linked
        /// databases are resolved recursively through this same method, so a whole
        /// gateway-to-linked tree is merged in one call.
        /// </summary>
        private async Task<(bool changed, Database saved)> ResolveChangeAsync(Database database)
        {
            Database? existing = null;
            // When the Id is not a key, this falls back to a match by Database equality, so an
            // incoming object equal to a stored one merges into that entry instead of being added.
            if (_databases.TryGetValue(database.Id, out existing) == false && _databases.Values.Contains(database))
            {
                existing = _databases.Values.First(x => x == database);
            }

            bool changed = false;
            Database savedDatabase;
            if (existing != null)
            {
                bool fieldsUpdated = existing.UpdateFields(database);

                // The GatewayId is taken over only when the update supplies one; a null in the
                // update never detaches the stored entry from its gateway.
                if (database.GatewayId != existing.GatewayId)
                {
                    if (database.GatewayId != null)
                    {
                        existing.GatewayId = database.GatewayId;
                        fieldsUpdated = true;
                    }
                }

                if (UpdateImporters(existing, database))
                {
                    fieldsUpdated = true;
                }

                // Processes are set up on the registry entry, so it keeps or receives its own
                // process list.
                if (await SetupProcessesAsync(existing).ConfigureAwait(false))
                {
                    fieldsUpdated = true;
                }

                // Fields were already changed in place on existing. This TryUpdate swaps the
                // instance for itself and succeeds only while the key still maps to an equal
                // value, so changed becomes true only if something was updated and the entry is
                // still registered.
                changed = fieldsUpdated && _databases.TryUpdate(existing.Id, existing, existing);
                savedDatabase = existing;
            }
            else
            {
                // A new entry gets its processes before it becomes visible in the registry; the
                // result is ignored because TryAdd alone decides changed.
                await SetupProcessesAsync(database).ConfigureAwait(false);

                // TryAdd fails if the Id is already present, leaving changed false while the
                // incoming object is still returned as saved.
                changed = _databases.TryAdd(database.Id, database);
                savedDatabase = database;
            }

            // Copied before the Clear below. In the add branch, savedDatabase is this same object,
            // so clearing would otherwise empty the list being iterated.
            var linkedDatabases = database.LinkedDatabases.ToList();
            // A different number of links counts as a change even if no linked entry reports one.
            // For example, 2 stored links against 1 incoming gives changed = true.
            if (linkedDatabases.Count != savedDatabase.LinkedDatabases.Count)
            {
                changed = true;
            }

            // The old links are kept so that those dropped from the update can be evicted from the
            // registry once the list is rebuilt.
            var existingLinked = savedDatabase.LinkedDatabases.ToList();
            try
            {
                await savedDatabase.Lock.WaitAsync().ConfigureAwait(false);
                savedDatabase.LinkedDatabases.Clear();
                foreach (var linked in linkedDatabases)
                {
                    // Stamping the parent's Id attaches the linked database to this one, and keeps
                    // it out of GetAllRoots.
                    linked.GatewayId = savedDatabase.Id;
                    var (linkedChanged, linkedSaved) = await ResolveChangeAsync(linked).ConfigureAwait(false);
                    if (linkedChanged)
                    {
                        changed = true;
                    }
                    savedDatabase.LinkedDatabases.Add(linkedSaved);
                }
                // Membership is checked with Contains, so Database equality decides which old
                // links survive.
                foreach (var linked in existingLinked)
                {
                    if (savedDatabase.LinkedDatabases.Contains(linked) == false)
                    {
                        _databases.TryRemove(new KeyValuePair<Guid, Database>(linked.Id, linked));
                    }
                }
            }
            finally
            {
                savedDatabase.Lock.Release();
            }
            
            return (changed, savedDatabase);
        }

        /// <summary>
        /// Returns true when processes were created or cleared. A database that already has
        /// processes keeps them unchanged, so later changes to the option values do not reach it
        /// here.
        /// </summary>
        private async Task<bool> SetupProcessesAsync(Database database)
        {
            bool changed = false;
            // A None database that already has processes has them cleared; a None database with
            // none returns false.
            if (database.Processes.Count == 0)
            {
                if (database.DatabaseType == DatabaseType.Gateway)
                {
                    var repository = _gatewayOptionsFunc.Invoke(database);
                    // The option key is the enum name plus a suffix, e.g.
                    // ProcessType.EmailProcessor gives "EmailProcessorTimeOut". A null value falls
                    // back to the configured default.
                    int? timeOut = await repository.GetIntValueAsync($"{ProcessType.EmailProcessor}TimeOut").ConfigureAwait(false);
                    int? interval = await repository.GetIntValueAsync($"{ProcessType.EmailProcessor}Interval").ConfigureAwait(false);
                    // The first run is one interval after setup; with an interval of 30 it is 30
                    // minutes from now in UTC.
                    database.Processes.TryAdd(new ApplicationProcess()
                    {
                        DatabaseId = database.Id,
                        ProcessType = ProcessType.EmailProcessor,
                        TimeOutInMinutes = timeOut ?? _configurationSettings.EmailProcessorDefaultTimeOutMinutes,
                        IntervalInMinutes = interval ?? _configurationSettings.EmailProcessorDefaultIntervalMinutes,
                        NextRun = DateTime.UtcNow.AddMinutes(interval ?? _configurationSettings.EmailProcessorDefaultIntervalMinutes)
                    });

                    timeOut = await repository.GetIntValueAsync($"{ProcessType.Validator}TimeOut").ConfigureAwait(false);
                    interval = await repository.GetIntValueAsync($"{ProcessType.Validator}Interval").ConfigureAwait(false);
                    database.Processes.TryAdd(new ApplicationProcess()
                    {
                        DatabaseId = database.Id,
                        ProcessType = ProcessType.Validator,
                        TimeOutInMinutes = timeOut ?? _configurationSettings.ValidatorDefaultTimeOutMinutes,
                        IntervalInMinutes = interval ?? _configurationSettings.ValidatorDefaultIntervalMinutes,
                        NextRun = DateTime.UtcNow.AddMinutes(interval ?? _configurationSettings.ValidatorDefaultIntervalMinutes)
                    });

                    changed = true;
                }
                else if (database.DatabaseType == DatabaseType.Data)
                {
                    var repository = _dataOptionsFunc.Invoke(database);
                    int? timeOut = await repository.GetIntValueAsync($"{ProcessType.Validator}TimeOut").ConfigureAwait(false);
                    int? interval = await repository.GetIntValueAsync($"{ProcessType.Validator}Interval").ConfigureAwait(false);

                    database.Processes.TryAdd(new ApplicationProcess()
                    {
                        DatabaseId = database.Id,
                        ProcessType = ProcessType.Validator,
                        TimeOutInMinutes = timeOut ?? _configurationSettings.ValidatorDefaultTimeOutMinutes,
                        IntervalInMinutes = interval ?? _configurationSettings.ValidatorDefaultIntervalMinutes,
                        NextRun = DateTime.UtcNow.AddMinutes(interval ?? _configurationSettings.ValidatorDefaultIntervalMinutes)
                    });                    

                    timeOut = await repository.GetIntValueAsync($"{ProcessType.Calculator}TimeOut").ConfigureAwait(false);
                    interval = await repository.GetIntValueAsync($"{ProcessType.Calculator}Interval").ConfigureAwait(false);
                    database.Processes.TryAdd(new ApplicationProcess()
                    {
                        DatabaseId = database.Id,
                        ProcessType = ProcessType.Calculator,
                        TimeOutInMinutes = timeOut ?? _configurationSettings.CalculatorDefaultTimeOutMinutes,
                        IntervalInMinutes = interval ?? _configurationSettings.CalculatorDefaultIntervalMinutes,
                        NextRun = DateTime.UtcNow.AddMinutes(interval ?? _configurationSettings.CalculatorDefaultIntervalMinutes)
                    });

                    timeOut = await repository.GetIntValueAsync($"{ProcessType.MonitoringScheduler}TimeOut").ConfigureAwait(false);
                    interval = await repository.GetIntValueAsync($"{ProcessType.MonitoringScheduler}Interval").ConfigureAwait(false);
                    database.Processes.TryAdd(new ApplicationProcess()
                    {
                        DatabaseId = database.Id,
                        ProcessType = ProcessType.MonitoringScheduler,
                        TimeOutInMinutes = timeOut ?? _configurationSettings.MonitoringSchedulerDefaultTimeOutMinutes,
                        IntervalInMinutes = interval ?? _configurationSettings.MonitoringSchedulerDefaultIntervalMinutes,
                        NextRun = DateTime.UtcNow.AddMinutes(interval ?? _configurationSettings.MonitoringSchedulerDefaultIntervalMinutes)
                    });

                    timeOut = await repository.GetIntValueAsync($"{ProcessType.TaskScheduler}TimeOut").ConfigureAwait(false);
                    interval = await repository.GetIntValueAsync($"{ProcessType.TaskScheduler}Interval").ConfigureAwait(false);
                    database.Processes.TryAdd(new ApplicationProcess()
                    {
                        DatabaseId = database.Id,
                        ProcessType = ProcessType.TaskScheduler,
                        TimeOutInMinutes = timeOut ?? _configurationSettings.TaskSchedulerDefaultTimeOutMinutes,
                        IntervalInMinutes = interval ?? _configurationSettings.TaskSchedulerDefaultIntervalMinutes,
                        NextRun = DateTime.UtcNow.AddMinutes(interval ?? _configurationSettings.TaskSchedulerDefaultIntervalMinutes)
                    });

                    timeOut = await repository.GetIntValueAsync($"{ProcessType.Logging}TimeOut").ConfigureAwait(false);
                    interval = await repository.GetIntValueAsync($"{ProcessType.Logging}Interval").ConfigureAwait(false);
                    database.Processes.TryAdd(new ApplicationProcess()
                    {
                        DatabaseId = database.Id,
                        ProcessType = ProcessType.Logging,
                        TimeOutInMinutes = timeOut ?? _configurationSettings.LoggingDefaultTimeOutMinutes,
                        IntervalInMinutes = interval ?? _configurationSettings.LoggingDefaultIntervalMinutes,
                        NextRun = DateTime.UtcNow.AddMinutes(interval ?? _configurationSettings.LoggingDefaultIntervalMinutes)
                    });
                    changed = true;
                }
            }
            else if (database.DatabaseType == DatabaseType.None)
            {
                database.ClearProcesses();
                changed = true;
            }
            return changed;
        }

        /// <summary>
        /// Brings existing's importers in line with the update by Id, adding new ones, updating
        /// shared ones and removing the rest. For example, existing {A,B} and update {B,C}: C is
        /// added, B is updated if its Update reports a change, A is removed, and the method returns
        /// true.
        /// </summary>
        public bool UpdateImporters(Database existingDatabase, Database update)
        {
            bool changed = false;
            try
            {
                existingDatabase.Lock.Wait();
                foreach (var id in update.Importers.Keys)
                {
                    if (existingDatabase.Importers.TryAdd(id, update.Importers[id]))
                    {
                        changed = true;
                    }
                    else
                    {
                        var existingImporter = existingDatabase.Importers[id];
                        if (existingImporter.Update(update.Importers[id]))
                        {
                            // The importer was already modified in place by Update; this swaps it
                            // for itself.
                            existingDatabase.Importers.TryUpdate(id, existingImporter, existingImporter);
                            changed = true;
                        }
                    }
                }

                // Deletes importers whose Id is absent from the update, completing the
                // replace-by-update semantics.
                foreach (var importerId in existingDatabase.Importers.Keys)
                {
                    if (update.Importers.Keys.Any(x => x == importerId) == false)
                    {
                        existingDatabase.Importers!.TryRemove(importerId, out _);
                        changed = true;
                    }
                }

                return changed;
            }
            finally
            {
                existingDatabase.Lock.Release();
            }
        }
        #endregion Save

        /// <summary>
        /// Copies only FileCount, and only for importers present in both the stored entry and the
        /// update. An unknown database Id does nothing and sends no notification.
        /// </summary>
        public async Task UpdateFileCountsAsync(Database updates)
        {
            var database = GetById(updates.Id);
            if (database != null)
            {
                try
                {
                    await database.Lock.WaitAsync().ConfigureAwait(false);
                    foreach (var importer in database.Importers.Values)
                    {
                        if (updates.Importers.TryGetValue(importer.Id, out var importerUpdate))
                        {
                            // Each importer's own lock is taken inside the database lock while its
                            // count is written.
                            await importer.Lock.WaitAsync().ConfigureAwait(false);
                            try
                            {
                                importer.FileCount = importerUpdate.FileCount;
                            }
                            finally
                            {
                                importer.Lock.Release();
                            }
                        }
                    }
                }
                finally
                {
                    database.Lock.Release();
                }

                // Sent after the locks are released, and sent even when no importer matched.
                await _hubContext.Clients.All.ActiveImportsUpdatedAsync(database.Id).ConfigureAwait(false);
            }
        }
    }
}
