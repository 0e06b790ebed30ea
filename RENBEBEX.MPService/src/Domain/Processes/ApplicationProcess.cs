/*
 * Describes external programs that run on a schedule for each database, and the queue entries that
 * run them. ApplicationProcess holds schedule and last-run state, maps its type to an executable
 * path and builds start arguments from a Database's connection details. ProcessorQueueItem ties
 * one queued run to its process, task and cancellation source, and stops all three when it is
 * disposed.
 */
using RENBEBEX.MPService.Domain.Databases;
using RENBEBEX.MPService.Domain.Enums.Processes;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Text;

namespace RENBEBEX.MPService.Domain.Processes
{
    public class ApplicationProcess : ICloneable
    {
        /// <summary>
        /// A semaphore with one slot, so only one caller at a time can hold this process entry.
        /// Clone does not copy it, so each copy gets its own free semaphore.
        /// </summary>
        public SemaphoreSlim Lock { get; } = new SemaphoreSlim(1, 1);
        public Guid Id { get; set; } = Guid.NewGuid();
        public ProcessType ProcessType { get; set; }
        public DateTime? LastRun { get; set; }
        public RunResult? LastRunResult { get; set; }
        public string? LastRunDetails { get; set; }
        public DateTime NextRun { get; set; }
        public DateTime? StartOfRun { get; set; }
        public int TimeOutInMinutes { get; set; }
        public int IntervalInMinutes { get; set; }
        public Guid DatabaseId { get; set; }

        public ProcessState Status { get; set; }

        /// <summary>
        /// Returns start info for this process's executable, with the connection details passed as
        /// switches. Example: server S1, database D1 and Windows authentication give "/SERVER=S1
        /// /DATABASE=D1 /WINAUTH". Without Windows authentication, /USER= and /PASSWORD= follow
        /// instead of /WINAUTH.
        /// </summary>
        public ProcessStartInfo CreateStartArguments(Database database)
        {
            var startInfo = new ProcessStartInfo()
            {
                FileName = GetProcessFile()
            };

            var args = new StringBuilder();

            args.Append("/SERVER=" + database.Server);
            args.Append(" /DATABASE=" + database.DatabaseName);

            if (database.UseWinAuth)
            {
                args.Append(" /WINAUTH");
            }
            else
            {
                args.Append(" /USER=" + database.Username);
                args.Append(" /PASSWORD=" + database.Password);
            }

            startInfo.Arguments = args.ToString();
            return startInfo;
        }

        /// <summary>
        /// Copies every settable property, Id included, so the copy refers to the same scheduled
        /// process under the same Id. The Lock semaphore is the only member left behind.
        /// </summary>
        public object Clone()
        {
            return new ApplicationProcess()
            {
                DatabaseId = this.DatabaseId,
                Status = this.Status,
                LastRunResult = this.LastRunResult,
                Id = this.Id,
                IntervalInMinutes = this.IntervalInMinutes,
                LastRun = this.LastRun,
                LastRunDetails = this.LastRunDetails,
                NextRun = this.NextRun,
                ProcessType = this.ProcessType,
                StartOfRun = this.StartOfRun,
                TimeOutInMinutes = this.TimeOutInMinutes
            };
        }

        /// <summary>
        /// Maps ProcessType to a fixed executable path. None, and any value not listed, give an
        /// empty string, which then becomes the FileName in CreateStartArguments. Subclasses may
        /// override this to supply other paths.
        /// </summary>
        protected virtual string GetProcessFile()
        {
            switch (ProcessType)
            {
                case ProcessType.Calculator:
                    return @"C:\Program Files\Monitor Pro\Monitor-Pro 5\bin\MP5 Calculator.exe";
                case ProcessType.Validator:
                    return @"C:\Program Files\Monitor Pro\Monitor-Pro 5\bin\MP5 Auto Validator.exe";
                case ProcessType.TaskScheduler:
                    return @"C:\Program Files\Monitor Pro\Monitor-Pro 5\bin\MP5 Task Scheduler.exe";
                case ProcessType.MonitoringScheduler:
                    return @"C:\Program Files\Monitor Pro\Monitor-Pro 5\bin\MP5 Mon Scheduler.exe";
                case ProcessType.Logging:
                    return @"C:\Program Files\Monitor Pro\Monitor-Pro 5\bin\MP5 Logging.exe";
                case ProcessType.None:
                default:
                    return string.Empty;
            }
        }
    }

    public class ProcessorQueueItem : IDisposable
    {
        /// <summary>
        /// Assigned once per instance and read-only, so each queue entry carries its own Id,
        /// separate from the settable ProcessId.
        /// </summary>
        public Guid Id { get; } = Guid.NewGuid();
        public Guid DatabaseId { get; set; }
        public ProcessType ProcessType { get; set; }
        public Guid ProcessId { get; set; }
        public DateTimeOffset AddedOn { get; set; }
        public Task ProcessTask { get; set; }
        public CancellationTokenSource StoppingToken { get; set; }
        public Process Process { get; set; }

        [ExcludeFromCodeCoverage(Justification = "Disposable pattern not tested")]
        ~ProcessorQueueItem()
        {
            Dispose(false);
        }

        [ExcludeFromCodeCoverage(Justification = "Disposable pattern not tested")]
        protected virtual void Dispose(bool disposing)
        {
            // Kills a still-running process together with its child processes and releases it,
            // ignoring InvalidOperationException. The flag limits this part to one run.
            if (!_disposedValue)
            {
                if (Process != null)
                {
                    try
                    {
                        if (Process.HasExited == false && Process.SafeHandle.IsInvalid == false)
                        {
                            Process.Kill(true);
                            Process.Dispose();
                        }
                    }
                    catch (InvalidOperationException)
                    {

                    }
                    Process = null;
                }

                _disposedValue = true;
            }

            // Runs on every call because it sits outside the flag. If a task is still attached,
            // its cancellation source is signalled and the task reference is dropped, so a second
            // call finds ProcessTask null and does nothing more. The task itself is not awaited.
            if (ProcessTask != null)
            {
                if (StoppingToken != null)
                {
                    StoppingToken.Cancel();
                }
                ProcessTask = null;
            }
        }

        bool _disposedValue;

        [ExcludeFromCodeCoverage(Justification = "Disposable pattern not tested")]
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
