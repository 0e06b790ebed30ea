/*
 * Every MillisecondsDelay milliseconds, runs IWebSiteUploadManager.ProcessAsync for each Data
 * database in turn, so one database's error is logged against it and the rest still run.
 * Cancellation ends ExecuteAsync; other errors are logged and the loop continues after the wait.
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

	public class WebSiteUploadWorker : BackgroundService
	{
		private readonly ILogManager _logManager;
		private readonly IDatabaseManager _databaseManager;
		private readonly IWebSiteUploadManager _webSiteUploadManager;

		/// <summary>
		/// Read before every wait, so a new value applies from the next pass; the default is one
		/// minute.
		/// </summary>
		public int MillisecondsDelay { get; set; } = 60000;

		public WebSiteUploadWorker(ILogManager logManager, IDatabaseManager databaseManager, IWebSiteUploadManager webSiteUploadManager)
		{
			this._logManager = logManager;
			this._databaseManager = databaseManager;
			this._webSiteUploadManager = webSiteUploadManager;
		}

		protected override async Task ExecuteAsync(CancellationToken stoppingToken)
		{
			while (!stoppingToken.IsCancellationRequested)
			{
				try
				{
					DateTime startDateTime = await this._logManager.DebugAsync<WebSiteUploadWorker>("Checking for files uploaded to web site").ConfigureAwait(false);

					foreach (var database in this._databaseManager.GetAll().Where(x => x.DatabaseType == DatabaseType.Data))
					{
						try
						{
							await this._webSiteUploadManager.ProcessAsync(database).ConfigureAwait(false);
						}
						catch (Exception e) when (e is not OperationCanceledException and not TaskCanceledException)
						{
							// Logged with the database and the pass's start time, unlike the outer
							// catch, which uses the current time.
							await this._logManager.ErrorAsync<WebSiteUploadWorker>(database, e, startDateTime, "Error getting files from web site").ConfigureAwait(false);
						}
					}

					await this._logManager.DebugAsync<WebSiteUploadWorker>(startDateTime, "Completed checking for files uploaded to web site").ConfigureAwait(false);
				}
				catch (Exception e) when (e is not OperationCanceledException and not TaskCanceledException)
				{
					// Reached for failures outside the per-database try, such as GetAll throwing.
					await this._logManager.ErrorAsync<WebSiteUploadWorker>(e, DateTime.UtcNow, "Error Checking For Web Files").ConfigureAwait(false);
				}

				// Cancellation during this wait throws and ends the loop.
				await Task.Delay(this.MillisecondsDelay, stoppingToken).ConfigureAwait(false);
			}
		}
	}
}
