/*
 * Every MillisecondsDelay milliseconds, runs IScheduledImporterManager.ProcessAsync for each Data
 * database in turn, awaiting one before starting the next. Errors other than cancellation are
 * logged and the loop carries on; cancellation ends ExecuteAsync.
 */
using RENBEBEX.MPService.Services.Hubs;

namespace RENBEBEX.MPService.Workers
{
	using System;
	using System.Threading;
	using System.Threading.Tasks;
	using RENBEBEX.MPService.Domain.Enums.Databases;
	using RENBEBEX.MPService.Interfaces.Managers.Databases;
	using RENBEBEX.MPService.Interfaces.Managers.Importers;
	using RENBEBEX.MPService.Interfaces.Managers.Logging;
	using Microsoft.Extensions.Hosting;
	using System.Linq;

	public class ScheduledImporterWorker : BackgroundService
	{
		private readonly ILogManager _logManager;
		private readonly IDatabaseManager _databaseManager;
		private readonly IScheduledImporterManager _scheduledImporterManager;

		/// <summary>
		/// Defaults to one minute and is read before every wait, so a change applies from the next
		/// pass.
		/// </summary>
		public int MillisecondsDelay { get; set; } = 60000;

		public ScheduledImporterWorker(ILogManager logManager, IDatabaseManager databaseManager, IScheduledImporterManager scheduledImporterManager)
		{
			this._logManager = logManager;
			this._databaseManager = databaseManager;
			this._scheduledImporterManager = scheduledImporterManager;
		}

		/// <summary>
		/// Each database is processed in its own try, so one database that throws does not skip the
		/// databases after it; its error is logged and the pass continues.
		/// </summary>
		protected override async Task ExecuteAsync(CancellationToken stoppingToken)
		{
			while (!stoppingToken.IsCancellationRequested)
			{
				try
				{
					DateTime startDateTime = await this._logManager.DebugAsync<ScheduledImporterWorker>("Checking for scheduled importers to run").ConfigureAwait(false);

					// Where is deferred, so the filter runs as the foreach enumerates what GetAll
					// returned.
					var databases = this._databaseManager.GetAll().Where(x => x.DatabaseType == DatabaseType.Data);
					foreach (var database in databases)
					{
						try
						{
							await this._scheduledImporterManager.ProcessAsync(database).ConfigureAwait(false);
						}
						catch (Exception e) when (e is not OperationCanceledException and not TaskCanceledException)
						{
							// Cancellation exceptions skip both catches and end ExecuteAsync, so a
							// stop during one database's import does not move on to the next.
							await this._logManager.ErrorAsync<ScheduledImporterWorker>(e, DateTime.UtcNow, "Error Running Scheduled Importers").ConfigureAwait(false);
						}
					}

					await this._logManager.DebugAsync<ScheduledImporterWorker>(startDateTime, "Completed running scheduled importers").ConfigureAwait(false);
				}
				catch (Exception e) when (e is not OperationCanceledException and not TaskCanceledException)
				{
					// Catches failures outside the per-database try, such as from GetAll or the
					// debug log calls.
					await this._logManager.ErrorAsync<ScheduledImporterWorker>(e, DateTime.UtcNow, "Error Running Scheduled Importers").ConfigureAwait(false);
				}

				// Throws when the stopping token is cancelled, ending the loop during the wait.
				await Task.Delay(this.MillisecondsDelay, stoppingToken).ConfigureAwait(false);
			}
		}
	}
}
