using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Dashboards;
using RENBEBEX.MPService.Domain.Configuration;
using RENBEBEX.MPService.Domain.Databases;
using RENBEBEX.MPService.Domain.Enums.Databases;
using RENBEBEX.MPService.Domain.Enums.Processes;
using RENBEBEX.MPService.Domain.Processes;
using RENBEBEX.MPService.Interfaces.Services.Hubs;
using RENBEBEX.MPService.Managers.Databases;
using RENBEBEX.MPService.Managers.Logging;
using RENBEBEX.MPService.Services.Hubs;

namespace RENBEBEX.Tests.MPService;

/// <summary>
/// The service's own managers over a real SignalR hub context with no clients connected.
/// </summary>
internal sealed class ServiceParts
{
    /// <summary>
    /// AddLogging and AddSignalR register the logger factory and the hub context. No server is
    /// started, so no client ever receives a message.
    /// </summary>
    private readonly ServiceProvider _provider = new ServiceCollection().AddLogging().AddSignalR().Services.BuildServiceProvider();

    public ServiceParts()
    {
        // Settings is already set here because property initialisers run before the constructor
        // body.
        Hub = _provider.GetRequiredService<IHubContext<NotificationHub, IHubClient>>();
        Log = new LogManager(Hub, _provider.GetRequiredService<ILoggerFactory>());
        // The data and gateway options repository factories both give null.
        Databases = new DatabaseManager(Hub, Settings, d => null, d => null);
    }

    public IHubContext<NotificationHub, IHubClient> Hub { get; }
    public ConfigurationSettings Settings { get; } = new();
    public LogManager Log { get; }
    public DatabaseManager Databases { get; }

    /// <summary>
    /// A data database that already holds its processes, so the manager keeps them as given.
    /// </summary>
    public async Task<Database> AddDataDatabaseAsync(string name, params ApplicationProcess[] processes)
    {
        var database = new Database(Guid.NewGuid(), DatabaseType.Data, "localhost", name, true, string.Empty, string.Empty);
        foreach (ApplicationProcess process in processes)
        {
            process.DatabaseId = database.Id;
            database.Processes.TryAdd(process);
        }
        // With no processes given, one Logging process is added whose next run is a day away, so
        // it is not due during a test.
        if (processes.Length == 0)
        {
            database.Processes.TryAdd(new ApplicationProcess { DatabaseId = database.Id, ProcessType = ProcessType.Logging, NextRun = DateTime.UtcNow.AddDays(1) });
        }
        await Databases.AddOrUpdateAsync(database);
        // Gives back what the manager holds under this Id, which, if the entry matched an existing
        // one, may not be the instance just built.
        return Databases.GetById(database.Id);
    }
}

/// <summary>
/// Records the dashboard calls the workers make; the real one writes to SQL Server.
/// </summary>
internal sealed class RecordingServiceStatusRepository : IServiceStatusRepository
{
    /// <summary>
    /// Each call is kept as text, with booleans written True or False, e.g. "save Calculator True
    /// False False 0", so tests compare against plain string lists.
    /// </summary>
    public List<string> Calls { get; } = new();

    public Task InitialiseAsync(string name, int maxProcesses, int interval, int timeout)
    {
        Calls.Add($"init {name}");
        return Task.CompletedTask;
    }

    public Task SaveAsync(string name, bool starting, bool finishing, bool killing, int queueLength)
    {
        Calls.Add($"save {name} {starting} {finishing} {killing} {queueLength}");
        return Task.CompletedTask;
    }
}
