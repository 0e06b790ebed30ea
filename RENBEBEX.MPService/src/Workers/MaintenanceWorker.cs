/*
 * Runs temporary-file cleanup once per delay period, by default every 24 hours, for the service's
 * lifetime. The wait comes before the work, so the first cleanup happens a full period after
 * start. The loop ends when the stopping token cancels that wait.
 */
using RENBEBEX.MPService.Interfaces.Managers.Logging;
using RENBEBEX.MPService.Interfaces.Managers.Maintenance;

namespace RENBEBEX.MPService.Workers
{
    public class MaintenanceWorker : BackgroundService
    {
        /// <summary>
        /// This is 86,400,000 ms, which still fits in an int.
        /// </summary>
        public int MillisecondsDelay { get; set; } = 1000 * 60 * 60 * 24; // Every 24 hours

        private readonly ILogManager _logManager;
        private readonly ITemporaryFileManager _temporaryFileManager;

        public MaintenanceWorker(ILogManager logManager, ITemporaryFileManager temporaryFileManager)
        {
            _logManager = logManager;
            _temporaryFileManager = temporaryFileManager;
        }

        protected override async Task ExecuteAsync(CancellationToken stoppingToken)
        {
            while (!stoppingToken.IsCancellationRequested)
            {
                try
                {
                    await Task.Delay(MillisecondsDelay, stoppingToken).ConfigureAwait(false);

                    DateTime startDateTime = await _logManager.InformationAsync<MaintenanceWorker>("Starting maintenance").ConfigureAwait(false);

                    // The two cleanups run in order; if the first throws, the second is skipped
                    // until the next period.
                    await _temporaryFileManager.CleanCrystalFilesAsync().ConfigureAwait(false);
                    await _temporaryFileManager.CleanDesktopLogsAsync().ConfigureAwait(false);
                    
                    await _logManager.InformationAsync<MaintenanceWorker>(startDateTime, "Completed maintenance").ConfigureAwait(false);
                }
                catch (Exception ex) when (ex is not OperationCanceledException and not TaskCanceledException)
                {
                    // After logging, the loop goes straight back to the full wait.
                    await _logManager.ErrorAsync<MaintenanceWorker>(ex, DateTime.UtcNow, "Error Cleaning Folders").ConfigureAwait(false);
                }
            }
        }
    }
}
