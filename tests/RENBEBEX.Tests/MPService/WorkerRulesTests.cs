/*
 * Exercises the service's background workers against in-memory service parts. Each test seeds
 * databases and processes, starts a worker with StartAsync, and polls with WaitForAsync until the
 * expected side effect shows up. It then stops or disposes the worker and asserts on the process
 * records, the queue and the recorded status saves. The interval worker marks only due, idle
 * processes as queued, the queue worker runs queued items and reschedules them, the email worker
 * ends runs that pass their time-out, and the importer worker counts waiting files. The last test
 * starts printf to see how the importer's argument string is split.
 */
using System.Diagnostics;
using RENBEBEX.MPService.Domain.Databases;
using RENBEBEX.MPService.Domain.Enums.Databases;
using RENBEBEX.MPService.Domain.Enums.Processes;
using RENBEBEX.MPService.Domain.Importers;
using RENBEBEX.MPService.Managers.Importers;
using RENBEBEX.MPService.Domain.Processes;
using RENBEBEX.MPService.Managers.Processes;
using RENBEBEX.MPService.Workers;
using Xunit;

namespace RENBEBEX.Tests.MPService;

public class WorkerRulesTests
{
    /// <summary>
    /// Polls the condition every 50 ms, at most 100 times, so it gives up after about five seconds.
    /// It returns normally either way, and the caller's assertions then report a condition that
    /// never came true.
    /// </summary>
    private static async Task WaitForAsync(Func<bool> condition)
    {
        for (int i = 0; i < 100 && !condition(); i++)
        {
            await Task.Delay(50);
        }
    }

    [Fact]
    public async Task ProcessIntervalWorker_QueuesOnlyIdleProcessesThatAreDue()
    {
        var parts = new ServiceParts();
        var queue = new ProcessQueueManager(parts.Hub);
        // due's NextRun is a minute in the past and notDue's is ten minutes ahead. running is past
        // due but already Running, so only due may be queued.
        var due = new ApplicationProcess { ProcessType = ProcessType.Calculator, NextRun = DateTime.UtcNow.AddMinutes(-1) };
        var notDue = new ApplicationProcess { ProcessType = ProcessType.Validator, NextRun = DateTime.UtcNow.AddMinutes(10) };
        var running = new ApplicationProcess { ProcessType = ProcessType.TaskScheduler, NextRun = DateTime.UtcNow.AddMinutes(-1), Status = ProcessState.Running };
        await parts.AddDataDatabaseAsync("Intervals", due, notDue, running);
        var worker = new ProcessIntervalWorker(parts.Log, parts.Databases, queue);

        await worker.StartAsync(CancellationToken.None);
        // The wait is only for due; notDue and running are checked after the worker has been
        // stopped.
        await WaitForAsync(() => due.Status == ProcessState.Queued);
        await worker.StopAsync(CancellationToken.None);

        Assert.Equal(ProcessState.Queued, due.Status);
        Assert.Equal(ProcessState.Idle, notDue.Status);
        // The first take from the queue, with every process type allowed, must be due's item. The
        // second take must be null, which shows running was not queued as well.
        ProcessorQueueItem queued = await queue.GetNextAsync([], Enum.GetValues<ProcessType>());
        Assert.Equal(due.Id, queued.ProcessId);
        Assert.Null(await queue.GetNextAsync([], Enum.GetValues<ProcessType>()));
    }

    [Fact]
    public async Task ProcessQueueWorker_ProgramThatCannotStart_EndsErroredAndRunsAgainOneIntervalLater()
    {
        var parts = new ServiceParts();
        var queue = new ProcessQueueManager(parts.Hub);
        var status = new RecordingServiceStatusRepository();
        // A plain ApplicationProcess, unlike ProgramProcess below, is the program that cannot
        // start. Its 30-minute interval sets the expected next run.
        var calculator = new ApplicationProcess { ProcessType = ProcessType.Calculator, IntervalInMinutes = 30, Status = ProcessState.Queued };
        Database database = await parts.AddDataDatabaseAsync("Queue", calculator);
        await queue.AddAsync(new ProcessorQueueItem { DatabaseId = database.Id, ProcessId = calculator.Id, ProcessType = ProcessType.Calculator, AddedOn = DateTimeOffset.UtcNow });
        // The status factory gives the same recording repository for every database, so its Calls
        // list collects each save in order.
        var worker = new ProcessQueueWorker(parts.Log, queue, parts.Databases, parts.Hub, parts.Settings, d => status);

        await worker.StartAsync(CancellationToken.None);
        // Waits for both status saves asserted below.
        await WaitForAsync(() => status.Calls.Count == 2);
        await worker.StopAsync(CancellationToken.None);
        worker.Dispose();

        Assert.Equal(RunResult.Errored, calculator.LastRunResult);
        Assert.Equal(ProcessState.Idle, calculator.Status);
        // NextRun is set when the failed run ends, at about that moment plus 30 minutes. The
        // 29-to-30-minute window allows for the time that passes between then and this assertion.
        Assert.InRange(calculator.NextRun, DateTime.UtcNow.AddMinutes(29), DateTime.UtcNow.AddMinutes(30));
        Assert.Equal(["save Calculator True False False 0", "save Calculator False True False 0"], status.Calls);
    }

    [Fact]
    public async Task ProcessQueueWorker_Stop_EndsTheLoopAndKillsTheRunningProgram()
    {
        var parts = new ServiceParts();
        var queue = new ProcessQueueManager(parts.Hub);
        // A fresh folder under the temp path, with a GUID in its name, keeps separate runs from
        // sharing the script file.
        string program = Path.Combine(Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "mps-" + Guid.NewGuid().ToString("N"))).FullName, "calculator.sh");
        // The script sleeps for 60 seconds, far longer than the test waits, so it is still running
        // when the worker is stopped.
        File.WriteAllText(program, "#!/bin/sh\nsleep 60\n");
        // File.SetUnixFileMode is not supported on Windows, so this test needs a Unix-like system.
        // The execute bit lets the worker start the script directly.
        File.SetUnixFileMode(program, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
        var calculator = new ProgramProcess(program) { ProcessType = ProcessType.Calculator, IntervalInMinutes = 30, TimeOutInMinutes = 30, Status = ProcessState.Queued };
        Database database = await parts.AddDataDatabaseAsync("Stop", calculator);
        await queue.AddAsync(new ProcessorQueueItem { DatabaseId = database.Id, ProcessId = calculator.Id, ProcessType = ProcessType.Calculator, AddedOn = DateTimeOffset.UtcNow });
        var worker = new ProcessQueueWorker(parts.Log, queue, parts.Databases, parts.Hub, parts.Settings, d => new RecordingServiceStatusRepository());

        await worker.StartAsync(CancellationToken.None);
        // Waits until the worker has started an operating-system process for the queued item.
        await WaitForAsync(() => worker.ActiveProcesses.Values.Any(x => x.Process != null));
        using Process running = Process.GetProcessById(worker.ActiveProcesses.Values.Single().Process.Id);
        try
        {
            // StopAsync has to end both the worker loop and the child process. The asserts check
            // both within a 5000 ms wait, not the script's 60 seconds.
            await worker.StopAsync(CancellationToken.None);

            Assert.True(worker.ExecuteTask.IsCompleted);
            Assert.True(running.WaitForExit(5000));
        }
        finally
        {
            // Kills the script and its child sleep if stopping left them alive, so a failed run
            // leaves no process behind.
            if (!running.HasExited)
            {
                running.Kill(true);
            }
            worker.Dispose();
        }
    }

    [Fact]
    public async Task EmailProcessorWorker_RunPastItsTimeOut_IsStoppedAndRescheduled()
    {
        var parts = new ServiceParts();
        // StartOfRun is 121 minutes back against a 120-minute time-out, so the run is one minute
        // over. The 5-minute interval sets the expected next run.
        var emailProcessor = new ApplicationProcess { ProcessType = ProcessType.EmailProcessor, Status = ProcessState.Running, TimeOutInMinutes = 120, IntervalInMinutes = 5, StartOfRun = DateTime.UtcNow.AddMinutes(-121) };
        var gateway = new Database(Guid.NewGuid(), DatabaseType.Gateway, "localhost", "Gateway", true, string.Empty, string.Empty);
        emailProcessor.DatabaseId = gateway.Id;
        gateway.Processes.TryAdd(emailProcessor);
        await parts.Databases.AddOrUpdateAsync(gateway);
        // The item has its own CancellationTokenSource, so the test can see the worker cancel it.
        var run = new ProcessorQueueItem { DatabaseId = gateway.Id, ProcessId = emailProcessor.Id, ProcessType = ProcessType.EmailProcessor, StoppingToken = new CancellationTokenSource() };
        var worker = new EmailProcessorWorker(parts.Log, parts.Databases, new ProcessQueueManager(parts.Hub), parts.Hub, null, null, null, null, null);
        // Putting the item straight into ActiveProcesses makes the worker treat the email run as
        // already under way, without anything being started.
        worker.ActiveProcesses.TryAdd(run.Id, run);

        await worker.StartAsync(CancellationToken.None);
        // The wait ends when the worker has removed the item after dealing with the overdue run.
        await WaitForAsync(() => worker.ActiveProcesses.IsEmpty);
        await worker.StopAsync(CancellationToken.None);
        worker.Dispose();

        Assert.True(run.StoppingToken.IsCancellationRequested);
        Assert.Equal(RunResult.TimedOut, emailProcessor.LastRunResult);
        Assert.Equal(ProcessState.Idle, emailProcessor.Status);
        Assert.InRange(emailProcessor.NextRun, DateTime.UtcNow.AddMinutes(4), DateTime.UtcNow.AddMinutes(5));
    }

    [Fact]
    public async Task ImporterWorker_CountsWaitingFilesForTheDashboardWithoutPassingTheImportLimit()
    {
        var parts = new ServiceParts();
        string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "mps-" + Guid.NewGuid().ToString("N"))).FullName;
        // The two files give the expected count of 2, both in the status save and in the
        // importer's FileCount.
        File.WriteAllText(Path.Combine(folder, "a.csv"), "x");
        File.WriteAllText(Path.Combine(folder, "b.csv"), "x");
        var database = new Database(Guid.NewGuid(), DatabaseType.Data, "localhost", "Imports", true, string.Empty, string.Empty);
        database.Processes.TryAdd(new ApplicationProcess { DatabaseId = database.Id, ProcessType = ProcessType.Logging });
        database.Importers.TryAdd(1, new Importer { Id = 1, Name = "Folder", Location = folder, DatabaseId = database.Id });
        await parts.Databases.AddOrUpdateAsync(database);
        // With no import slots allowed, the worker may count the files but must start none, which
        // a NumberOfImports of 0 confirms.
        parts.Settings.MaximumConcurrentImports = 0;
        var status = new RecordingServiceStatusRepository();
        using var files = new ImporterFileManager(parts.Log, parts.Databases, parts.Hub);
        var worker = new ImporterWorker(parts.Log, parts.Databases, parts.Settings, files, d => status);

        await worker.StartAsync(CancellationToken.None);
        await WaitForAsync(() => status.Calls.Count > 0);
        worker.Dispose();

        // The first status save is for the FileImporter process type and ends with the
        // waiting-file count of 2.
        Assert.Equal("save FileImporter True False False 2", status.Calls[0]);
        Assert.Equal(2, parts.Databases.GetById(database.Id).Importers[1].FileCount);
        Assert.Equal(0, files.NumberOfImports);
    }

    [Fact]
    public void Importer_SqlLoginPasswordWithASpace_ReachesTheImporterAsOneArgument()
    {
        var database = new Database(Guid.NewGuid(), DatabaseType.Data, "localhost", "Imports", false, "ann", "pass word");
        // The password holds a space, so the Arguments string must quote it for it to arrive as
        // one argument.
        ProcessStartInfo start = new Importer { Id = 3, Name = "Folder" }.CreateStartArguments(database);

        // printf shows the arguments as a started program receives them, one a line.
        using Process printf = Process.Start(new ProcessStartInfo("printf", "\"%s\\n\" " + start.Arguments) { RedirectStandardOutput = true })!;

        // If the password were split at its space, "/PASSWORD=pass" and "word" would come out on
        // separate lines, and this exact element would be missing.
        Assert.Contains("/PASSWORD=pass word", printf.StandardOutput.ReadToEnd().Split('\n'));
    }
}

/// <summary>
/// A process whose program is the given file; the real ones are the MP5 executables under C:\Program Files.
/// </summary>
internal sealed class ProgramProcess(string program) : ApplicationProcess
{
    /// <summary>
    /// The worker starts whatever path this returns, so a test can run its own script in place of
    /// the real programs.
    /// </summary>
    protected override string GetProcessFile() => program;
}
