using Microsoft.Extensions.Configuration;
using RENBEBEX.BOL.Domain.Emails;
using RENBEBEX.BOL.Domain.Enums.Infrastructure;
using RENBEBEX.BOL.Domain.Files;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.FileUploader;
using RENBEBEX.BOL.Interfaces.Repositories.Data.FileUploader;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Infrastructure;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.SystemDatabases;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Upgrades;
using RENBEBEX.MPService.Domain.Configuration;
using RENBEBEX.MPService.Domain.Databases;
using RENBEBEX.MPService.Domain.Enums.Databases;
using RENBEBEX.MPService.Domain.Enums.Processes;
using RENBEBEX.MPService.Domain.Importers;
using RENBEBEX.MPService.Domain.Processes;
using RENBEBEX.MPService.Infrastructure;
using RENBEBEX.MPService.Managers.Databases;
using RENBEBEX.MPService.Managers.EmailProcessor;
using RENBEBEX.MPService.Managers.Importers;
using RENBEBEX.MPService.Managers.Maintenance;
using RENBEBEX.MPService.Managers.Processes;
using RENBEBEX.Tests.BOL;
using Xunit;

namespace RENBEBEX.Tests.MPService;

public class ManagerRulesTests
{
    private static string NewFolder(params string[] files)
    {
        // The "N" format gives 32 hex digits without hyphens, so each call gets its own folder and
        // tests cannot see each other's files.
        string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "mps-" + Guid.NewGuid().ToString("N"))).FullName;
        foreach (string file in files)
        {
            File.WriteAllText(Path.Combine(folder, file), "x");
        }
        return folder;
    }

    /// <summary>
    /// Builds a data database holding one Logging process and the given importer, then registers it
    /// with the manager.
    /// </summary>
    private static async Task<Database> AddImporterDatabaseAsync(ServiceParts parts, string name, Importer importer)
    {
        var database = new Database(Guid.NewGuid(), DatabaseType.Data, "localhost", name, true, string.Empty, string.Empty);
        // The database is given a process of its own before it is added, as
        // ServiceParts.AddDataDatabaseAsync does.
        database.Processes.TryAdd(new ApplicationProcess { DatabaseId = database.Id, ProcessType = ProcessType.Logging });
        // The importer must point back at its database before it is stored under its Id.
        importer.DatabaseId = database.Id;
        database.Importers.TryAdd(importer.Id, importer);
        await parts.Databases.AddOrUpdateAsync(database);
        return database;
    }

    [Fact]
    public async Task ProcessQueue_GivesTheOldestIncludedItemOutsideTheExcludedDatabases()
    {
        var queue = new ProcessQueueManager(new ServiceParts().Hub);
        Guid busy = Guid.NewGuid(), free = Guid.NewGuid();
        // Ages run oldest first: the busy Calculator item at -3 minutes, the EmailProcessor item
        // at -2, the expected Validator item at -1.
        var oldestButBusy = new ProcessorQueueItem { DatabaseId = busy, ProcessId = Guid.NewGuid(), ProcessType = ProcessType.Calculator, AddedOn = DateTimeOffset.UtcNow.AddMinutes(-3) };
        var email = new ProcessorQueueItem { DatabaseId = free, ProcessId = Guid.NewGuid(), ProcessType = ProcessType.EmailProcessor, AddedOn = DateTimeOffset.UtcNow.AddMinutes(-2) };
        var expected = new ProcessorQueueItem { DatabaseId = free, ProcessId = Guid.NewGuid(), ProcessType = ProcessType.Validator, AddedOn = DateTimeOffset.UtcNow.AddMinutes(-1) };
        // The expected item is added twice; the second GetNextAsync returning null shows only one
        // copy is ever handed out.
        foreach (ProcessorQueueItem item in new[] { oldestButBusy, email, expected, expected })
        {
            await queue.AddAsync(item);
        }

        // The busy database is excluded and only Calculator and Validator are included, so the two
        // older items are both passed over.
        ProcessorQueueItem next = await queue.GetNextAsync([busy], [ProcessType.Calculator, ProcessType.Validator]);

        Assert.Same(expected, next);
        Assert.Null(await queue.GetNextAsync([busy], [ProcessType.Calculator, ProcessType.Validator]));
    }

    [Fact]
    public async Task ImporterFiles_ExcludingDatabases_GivesEachDatabaseOneImportAtATime()
    {
        var parts = new ServiceParts();
        string folderA = NewFolder("a1.csv", "a2.csv"), folderB = NewFolder("b1.csv");
        Database a = await AddImporterDatabaseAsync(parts, "A", new Importer { Id = 1, Name = "A", Location = folderA });
        Database b = await AddImporterDatabaseAsync(parts, "B", new Importer { Id = 2, Name = "B", Location = folderB });
        using var files = new ImporterFileManager(parts.Log, parts.Databases, parts.Hub);

        // Passing true skips databases that already have a file out: A and B get one file each and
        // the third call gives null. Passing false then hands out A's second file anyway.
        FileQueueItem first = await files.GetNextAsync(true);
        FileQueueItem second = await files.GetNextAsync(true);
        FileQueueItem none = await files.GetNextAsync(true);
        FileQueueItem third = await files.GetNextAsync(false);

        // Which of A and B comes first is not fixed, so both pairs are sorted before comparing.
        Assert.Equal(new[] { a.Id, b.Id }.Order(), new[] { first.DatabaseId, second.DatabaseId }.Order());
        Assert.Null(none);
        Assert.Equal(a.Id, third.DatabaseId);
        // NumberOfImports counts files handed out and not yet removed: three given, then two after
        // RemoveAsync.
        Assert.Equal(3, files.NumberOfImports);
        await files.RemoveAsync(third.FilePath);
        Assert.Equal(2, files.NumberOfImports);
    }

    [Fact]
    public async Task ImporterFiles_FolderThatCannotBeListed_MarksErroredUntilItListsAgain()
    {
        var parts = new ServiceParts();
        // The folder is never created, so listing it fails.
        string folder = Path.Combine(Path.GetTempPath(), "mps-missing-" + Guid.NewGuid().ToString("N"));
        Database database = await AddImporterDatabaseAsync(parts, "Errored", new Importer { Id = 3, Name = "Errored", Location = folder });
        using var files = new ImporterFileManager(parts.Log, parts.Databases, parts.Hub);

        Assert.Null(await files.GetNextAsync(false));
        Assert.Equal(RunResult.Errored, parts.Databases.GetById(database.Id).Importers[3].LastRunResult);

        // Once the folder exists, an empty listing still gives no file but clears the Errored
        // result back to Success.
        Directory.CreateDirectory(folder);
        Assert.Null(await files.GetNextAsync(false));
        Assert.Equal(RunResult.Success, parts.Databases.GetById(database.Id).Importers[3].LastRunResult);
    }

    [Fact]
    public async Task TemporaryFiles_OnlyMatchingFilesOlderThanTheAgeAreDeleted()
    {
        var parts = new ServiceParts();
        // Only ~cpe1.tmp both matches the pattern and is two days old; keep.txt is just as old but
        // does not match, and ~cpe2.tmp is new.
        string folder = NewFolder("~cpe1.tmp", "~cpe2.tmp", "keep.txt");
        File.SetLastWriteTimeUtc(Path.Combine(folder, "~cpe1.tmp"), DateTime.UtcNow.AddDays(-2));
        File.SetLastWriteTimeUtc(Path.Combine(folder, "keep.txt"), DateTime.UtcNow.AddDays(-2));
        // The manager looks in the folder named by the Temp variable. The variable is
        // process-wide, so it is put back in finally even if the clean-up throws.
        string temp = Environment.GetEnvironmentVariable("Temp");
        Environment.SetEnvironmentVariable("Temp", folder);
        try
        {
            await new TemporaryFileManager(parts.Log, parts.Settings).CleanCrystalFilesAsync();
        }
        finally
        {
            Environment.SetEnvironmentVariable("Temp", temp);
        }

        // Ordinal order puts "keep.txt" before "~cpe2.tmp" because 'k' is 0x6B and '~' is 0x7E.
        Assert.Equal(["keep.txt", "~cpe2.tmp"], Directory.GetFiles(folder).Select(Path.GetFileName).Order(StringComparer.Ordinal));
    }

    [Fact]
    public async Task WebSiteUploads_ClashingNameIsRenamedAndOldUploadsAreRemoved()
    {
        var parts = new ServiceParts();
        string folder = NewFolder("data.csv");
        Database database = await AddImporterDatabaseAsync(parts, "Web", new Importer { Id = 4, Name = "Web", Location = folder });
        // AutoImportId 4 matches the importer's Id, so the upload goes into that importer's
        // folder, where data.csv already exists.
        var uploads = new WebUploads(new WebFile("data.csv", [1, 2]) { AutoImportId = 4 });

        await new WebSiteUploadManager(parts.Log, d => uploads, parts.Settings).ProcessAsync(database);

        // The existing file is kept and the upload is written beside it under a name ending in
        // "_data.csv".
        Assert.Equal(2, Directory.GetFiles(folder).Length);
        Assert.Single(Directory.GetFiles(folder, "*_data.csv"));
        Assert.True(uploads.Files[0].HasBeenProcessed);
        // Old uploads are removed using the configured WebFileMaxAgeInDays.
        Assert.Equal(parts.Settings.WebFileMaxAgeInDays, uploads.RemovedAge);
    }

    [Fact]
    public async Task Databases_SameServerAndNameInAnyCase_UpdatesTheExistingEntry()
    {
        var parts = new ServiceParts();
        Database existing = await parts.AddDataDatabaseAsync("Monitor");
        // A new Id and an upper-case server and name still match the existing entry, which takes
        // the new friendly name and keeps its own Id.
        var again = new Database(Guid.NewGuid(), DatabaseType.Data, "LOCALHOST", "MONITOR", true, string.Empty, string.Empty) { FriendlyName = "Renamed" };
        again.Processes.TryAdd(new ApplicationProcess { ProcessType = ProcessType.Logging });

        Guid saved = await parts.Databases.AddOrUpdateAsync(again);

        Assert.Equal(existing.Id, saved);
        Assert.Equal("Renamed", Assert.Single(parts.Databases.GetAll()).FriendlyName);
    }

    [Fact]
    public async Task Databases_GatewayVersionUnreadable_StillRegistersTheGateway()
    {
        var parts = new ServiceParts();
        parts.Settings.AddDatabase(new ConnectionString { Server = "localhost", DatabaseName = "Gateway", FriendlyName = "Gateway", UseWinAuth = true });
        var check = Fake<ISystemCheckDatabaseRepository>.Create();
        // The data check fails and the gateway check passes, so the connection is registered as a
        // gateway.
        check.Fake.Answers["CheckDataDatabaseConnection"] = _ => new CheckState { Status = StatusColour.Red };
        check.Fake.Answers["CheckGatewayDatabaseConnection"] = _ => new CheckState { Status = StatusColour.Green };
        var linked = Fake<ISystemDatabaseRepository>.Create();
        linked.Fake.Answers["GetDatabases"] = _ => new List<RENBEBEX.BOL.Domain.Databases.DatabaseDetails>();
        var version = Fake<IDatabaseVersionRepository>.Create();
        // A failed version read must not stop the gateway from being registered.
        version.Fake.Answers["GetDatabaseVersionAsync"] = _ => throw new InvalidOperationException("Timeout expired");
        var options = Fake<RENBEBEX.BOL.Interfaces.Repositories.Gateway.Options.IOptionsRepository>.Create();
        var databases = new DatabaseManager(parts.Hub, parts.Settings, d => null, d => options.Instance);
        var loader = new DatabaseLoader(parts.Log, parts.Settings, d => linked.Instance, check.Instance, d => version.Instance, d => null, d => null, databases, null, d => null);

        await loader.InitialiseAsync();

        Assert.Equal(DatabaseType.Gateway, Assert.Single(databases.GetAllRoots()).DatabaseType);
    }

    [Fact]
    public async Task Databases_GatewayWithAnUnreachableLinkedDatabase_DoesNotStopTheNextGatewayRegistering()
    {
        var parts = new ServiceParts();
        parts.Settings.AddDatabase(new ConnectionString { Server = "localhost", DatabaseName = "GatewayA", FriendlyName = "A", UseWinAuth = true });
        parts.Settings.AddDatabase(new ConnectionString { Server = "localhost", DatabaseName = "GatewayB", FriendlyName = "B", UseWinAuth = true });
        var check = Fake<ISystemCheckDatabaseRepository>.Create();
        check.Fake.Answers["CheckDataDatabaseConnection"] = _ => new CheckState { Status = StatusColour.Red };
        // Only the linked database named "Offline" fails its check; both gateways return it from
        // the same linked list.
        check.Fake.Answers["CheckGatewayDatabaseConnection"] = args => new CheckState
        {
            Status = ((RENBEBEX.BOL.Domain.Databases.DatabaseDetails)args[0]).Database == "Offline" ? StatusColour.Red : StatusColour.Green
        };
        var linked = Fake<ISystemDatabaseRepository>.Create();
        linked.Fake.Answers["GetDatabases"] = _ => new List<RENBEBEX.BOL.Domain.Databases.DatabaseDetails>
        {
            new() { Id = 1, Server = "localhost", Database = "Offline", DisplayName = "Offline", IsWinAuth = true }
        };
        var version = Fake<IDatabaseVersionRepository>.Create();
        var gatewayOptions = Fake<RENBEBEX.BOL.Interfaces.Repositories.Gateway.Options.IOptionsRepository>.Create();
        var dataOptions = Fake<RENBEBEX.BOL.Interfaces.Repositories.Data.Options.IOptionsRepository>.Create();
        // Reading data options fails as well. Even so, both gateways must end up registered.
        dataOptions.Fake.Answers["GetIntValueAsync"] = _ => throw new InvalidOperationException("A network-related error occurred");
        var databases = new DatabaseManager(parts.Hub, parts.Settings, d => dataOptions.Instance, d => gatewayOptions.Instance);
        var loader = new DatabaseLoader(parts.Log, parts.Settings, d => linked.Instance, check.Instance, d => version.Instance, d => null, d => null, databases, null, d => null);

        await loader.InitialiseAsync();

        Assert.Equal(["GatewayA", "GatewayB"], databases.GetAllRoots().Select(x => x.DatabaseName).Order());
    }

    [Fact]
    public async Task EmailRules_MailStillUnprocessedAfterItsTurn_IsNotTakenAgainInTheSameRun()
    {
        var parts = new ServiceParts();
        var email = new IncomingEmail { Id = 7, UniqueId = "<7@mail>", Sender = "sender@example.com", Subject = "Readings" };
        int fetched = 0;
        var incoming = Fake<IIncomingEmailRepository>.Create();
        // The same mail is offered up to five times; the counter ends the run should the manager
        // keep asking.
        incoming.Fake.Answers["GetNextUnprocessedAsync"] = _ => fetched++ < 5 ? email : null;
        var attachments = Fake<IIncomingEmailAttachmentRepository>.Create();
        attachments.Fake.Answers["GetAllAsync"] = _ => new List<EmailAttachedFile>();
        var rules = Fake<IEmailRuleRepository>.Create();
        rules.Fake.Answers["GetAllAsync"] = _ => new List<EmailRule>();
        var log = Fake<IEmailImporterLogRepository>.Create();
        var manager = new EmailRulesManager(parts.Log, d => incoming.Instance, d => attachments.Instance, d => rules.Instance, d => null,
            d => throw new InvalidOperationException("Reply options unreadable"), d => null, d => null, d => null, d => null, d => null, d => null, d => log.Instance, parts.Settings);

        await manager.ProcessAsync(new Database(Guid.NewGuid(), DatabaseType.Gateway, "localhost", "Gateway", true, string.Empty, string.Empty));

        // Exactly one SaveAsync call shows the mail was handled once and not taken again when
        // offered a second time.
        Assert.Single(incoming.Fake.Calls, "SaveAsync");
        Assert.False(email.HasBeenProcessed);
    }

    [Fact]
    public void Settings_BadUrlStopsTheStart_ZeroKeepsTheDefault()
    {
        static ConfigurationSettings Load(params (string Key, string Value)[] values) => SettingsValidator.Load(
            new ConfigurationBuilder().AddInMemoryCollection(values.Select(x => new KeyValuePair<string, string>(x.Key, x.Value))).Build());

        ConfigurationSettings settings = Load(("Settings:MaximumConcurrentImports", "0"), ("Settings:WebFileMaxAgeInDays", "7"));

        Assert.Equal(["http://localhost:5000"], settings.Urls);
        Assert.Equal(5, settings.MaximumConcurrentImports);
        Assert.Equal(7, settings.WebFileMaxAgeInDays);
        // The second address has no scheme, so loading gives null rather than settings.
        Assert.Null(Load(("Settings:Urls", "http://localhost:5000;localhost:5001")));
        Assert.True(Load(("Settings:Urls", "https://localhost:5001")).IsHttps);
    }

    /// <summary>
    /// Holds the uploads the web site stored; the real repository reads them from SQL Server.
    /// </summary>
    private sealed class WebUploads(params WebFile[] files) : IWebFileUploadRepository
    {
        public List<WebFile> Files { get; } = files.ToList();
        /// <summary>
        /// Null until RemoveOldFilesAsync runs, so a test can tell "not called" from any age.
        /// </summary>
        public int? RemovedAge { get; private set; }
        public Task AddAsync(WebFile webFile) => Task.CompletedTask;
        public Task DeleteAsync(int webFileUploadId) => Task.CompletedTask;
        /// <summary>
        /// Where is lazy, so HasBeenProcessed is read when the result is enumerated, not when this
        /// returns.
        /// </summary>
        public Task<IEnumerable<WebFile>> GetUnprocessedAsync() => Task.FromResult(Files.Where(x => !x.HasBeenProcessed));
        public Task UpdateAsync(WebFile file) => Task.CompletedTask;
        public Task RemoveOldFilesAsync(int ageInDays)
        {
            RemovedAge = ageInDays;
            return Task.CompletedTask;
        }
    }
}
