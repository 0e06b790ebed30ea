/*
 * Runs a background loop that launches queued work as external operating system processes, one
 * slot per queue item. Each pass first checks running items for timeouts and stale entries, then
 * takes items from IProcessQueueManager until the slot limit is reached or nothing more can be
 * taken. ActiveProcesses is shared by the loop, each run's background task and StopAsync. Each
 * ApplicationProcess keeps its run state under its own Lock, and every change is pushed to all
 * SignalR clients; for Data databases, status is also written through IServiceStatusRepository.
 */
using RENBEBEX.MPService.Services.Hubs;

namespace RENBEBEX.MPService.Workers
{
	using System.Collections.Concurrent;
	using System.Collections.Immutable;
	using System.Diagnostics;
	using System.Linq;
	using System.Text;
	using RENBEBEX.BOL.Interfaces.Repositories.Data.Dashboards;
	using RENBEBEX.MPService.Domain.Configuration;
	using RENBEBEX.MPService.Domain.Databases;
	using RENBEBEX.MPService.Domain.Enums.Databases;
	using RENBEBEX.MPService.Domain.Enums.Processes;
	using RENBEBEX.MPService.Domain.Processes;
	using RENBEBEX.MPService.Interfaces.Managers.Databases;
	using RENBEBEX.MPService.Interfaces.Managers.Logging;
	using RENBEBEX.MPService.Interfaces.Managers.Processes;
	using RENBEBEX.MPService.Interfaces.Services.Hubs;
	using Microsoft.AspNetCore.SignalR;
	using Microsoft.Extensions.Hosting;

	public class ProcessQueueWorker : BackgroundService
	{
		/// <summary>
		/// The fewest process slots ExecuteAsync allows before MaximumConcurrentProcesses caps them.
		/// </summary>
		private const int _minimumProcesses = 5;
		private readonly ILogManager _logManager;
		private readonly IProcessQueueManager _processQueueManager;
		private readonly IDatabaseManager _databaseManager;
		private readonly IHubContext<NotificationHub, IHubClient> _hubContext;
		private readonly ConfigurationSettings _configurationSettings;
		private readonly Func<Database, IServiceStatusRepository> _serviceStatusRepositoryFunc;

		public ProcessQueueWorker(ILogManager logManager, IProcessQueueManager processQueueManager, IDatabaseManager databaseManager, IHubContext<NotificationHub, IHubClient> hubContext, ConfigurationSettings configurationSettings, Func<Database, IServiceStatusRepository> serviceStatusRepositoryFunc)
		{
			this._logManager = logManager;
			this._processQueueManager = processQueueManager;
			this._databaseManager = databaseManager;
			this._hubContext = hubContext;
			this._configurationSettings = configurationSettings;
			this._serviceStatusRepositoryFunc = serviceStatusRepositoryFunc;
		}

		/// <summary>
		/// Keyed by queue item Id; an entry stays here from the moment it is taken from the queue
		/// until its run task ends or a clean-up pass drops it.
		/// </summary>
		public ConcurrentDictionary<Guid, ProcessorQueueItem> ActiveProcesses { get; } = new ConcurrentDictionary<Guid, ProcessorQueueItem>();

		public int MillisecondsDelay { get; set; } = 60000;

		protected override async Task ExecuteAsync(CancellationToken stoppingToken)
		{
			while (!stoppingToken.IsCancellationRequested)
			{
				try
				{
					DateTime startDateTime = await this._logManager.DebugAsync<ProcessQueueWorker>("Checking for processes to run").ConfigureAwait(false);
					await this.CleanUpQueueAsync().ConfigureAwait(false);

					// The limit is the database count raised to at least _minimumProcesses, then
					// capped by MaximumConcurrentProcesses: 3 databases with a cap of 10 give 5,
					// 12 with a cap of 10 give 10, and a cap of 2 gives 2.
					int maximumNumberOfProcesses = Math.Max(_minimumProcesses, this._databaseManager.GetAll().Count());
					maximumNumberOfProcesses = Math.Min(maximumNumberOfProcesses, this._configurationSettings.MaximumConcurrentProcesses);

					bool hasNext = true;
					// StartNewProcessAsync returns false when nothing could be taken, which ends
					// filling for this pass; items taken and then dropped still count as true, so
					// the loop keeps pulling.
					while (hasNext && this.ActiveProcesses.Count < maximumNumberOfProcesses)
					{
						hasNext = await this.StartNewProcessAsync(stoppingToken).ConfigureAwait(false);
					}

					await this._logManager.DebugAsync<ProcessQueueWorker>("{0} processes running", this.ActiveProcesses.Count).ConfigureAwait(false);

					await this._logManager.DebugAsync<ProcessQueueWorker>(startDateTime, "Completed checking for processes to run").ConfigureAwait(false);
				}
				catch (Exception e) when (e is not OperationCanceledException and not TaskCanceledException)
				{
					// Cancellation exceptions pass the filter and end ExecuteAsync; any other
					// error is logged and the loop waits and tries again.
					await this._logManager.ErrorAsync<ProcessQueueWorker>(e, DateTime.UtcNow, "Error Starting Processes").ConfigureAwait(false);
				}

				// Throws when the stopping token is cancelled, which ends the loop during the
				// wait.
				await Task.Delay(this.MillisecondsDelay, stoppingToken).ConfigureAwait(false);
			}
		}

		/// <summary>
		/// Takes one item from the queue and starts it, returning true whenever the item was placed
		/// in ActiveProcesses, even if it is then removed because its database or process type is
		/// unknown.
		/// </summary>
		private async Task<bool> StartNewProcessAsync(CancellationToken stoppingToken)
		{
			bool startedNewProcess = false;
			// The first request passes the database ids of running items; only when it returns
			// nothing is the queue asked again with an empty id list. Both requests name the same
			// five process types.
			ProcessorQueueItem? nextItem = await this._processQueueManager.GetNextAsync(
				this.ActiveProcesses.Values.Select(x => x.DatabaseId),
				new[]
				{
					ProcessType.Validator,
					ProcessType.Calculator,
					ProcessType.TaskScheduler,
					ProcessType.Logging,
					ProcessType.MonitoringScheduler
				}
			).ConfigureAwait(false);
			if (nextItem == null)
			{
				await this._logManager.DebugAsync<ProcessQueueWorker>("No processes queued for inactive Databases, checking all Databases");
				nextItem = await this._processQueueManager.GetNextAsync(
					Array.Empty<Guid>(),
					new[]
					{
						ProcessType.Validator,
						ProcessType.Calculator,
						ProcessType.TaskScheduler,
						ProcessType.Logging,
						ProcessType.MonitoringScheduler
					}
				).ConfigureAwait(false);
			}

			if (nextItem != null)
			{
				// TryAdd fails only when an item with the same Id is already tracked; the item is
				// then handed back with AddAsync, and returning false ends this pass's filling.
				if (this.ActiveProcesses.TryAdd(nextItem.Id, nextItem))
				{
					startedNewProcess = true;

					Database? database = this._databaseManager.GetById(nextItem.DatabaseId);
					if (database != null)
					{
						// An item whose process type is not configured on its database is dropped
						// and is not handed back to the queue.
						ApplicationProcess? applicationProcess = database.Processes.FirstOrDefault(x => x.ProcessType == nextItem.ProcessType);
						if (applicationProcess != null)
						{
							await this.StartProcessAsync(stoppingToken, nextItem, database, applicationProcess).ConfigureAwait(false);
						}
						else
						{
							this.ActiveProcesses.TryRemove(nextItem.Id, out var _);
							await this._logManager.DebugAsync<ProcessQueueWorker>(database, "Not starting Process as Process is part of Database").ConfigureAwait(false);
						}
					}
					else
					{
						this.ActiveProcesses.TryRemove(nextItem.Id, out var _);
						await this._logManager.DebugAsync<ProcessQueueWorker>("Not starting Process as Database is unknown").ConfigureAwait(false);
					}
				}
				else
				{
					await this._processQueueManager.AddAsync(nextItem).ConfigureAwait(false);
					await this._logManager.DebugAsync<ProcessQueueWorker>("Not able to take Process from Queue").ConfigureAwait(false);
				}
			}
			return startedNewProcess;
		}

		/// <summary>
		/// Marks the process as running, then starts the external program on a separate task stored
		/// in queueItem.ProcessTask and returns without waiting for it to finish.
		/// </summary>
		private async Task StartProcessAsync(CancellationToken stoppingToken, ProcessorQueueItem queueItem, Database database, ApplicationProcess applicationProcess)
		{
			ProcessStartInfo processStart = applicationProcess.CreateStartArguments(database);
			// Redirecting standard error lets the run collect the program's error text as details
			// when it exits with a non-zero code.
			processStart.RedirectStandardError = true;

			await applicationProcess.Lock.WaitAsync().ConfigureAwait(false);
			try
			{
				applicationProcess.Status = ProcessState.Running;
				applicationProcess.StartOfRun = DateTime.UtcNow;
				// Clearing LastRunResult lets the run tell at exit whether a clean-up pass marked
				// it as timed out: a non-null value then means the clean-up result is kept and the
				// run's own result is not stored.
				applicationProcess.LastRunResult = null;
				applicationProcess.LastRunDetails = null;
				applicationProcess.LastRun = null;
			}
			finally
			{
				applicationProcess.Lock.Release();
				// Update all Processes
				await this._hubContext.Clients.All.ProcessesUpdatedAsync(database.Id).ConfigureAwait(false);
			}

			// Task.Run is given stoppingToken, so a task requested after cancellation is never
			// started.
			queueItem.ProcessTask = Task.Run(
				async () =>
				{
					RunResult? result = null;
					string details = String.Empty;
					DateTime startDateTime = await this._logManager.InformationAsync<ProcessQueueWorker>(database, "Starting {0}", applicationProcess.ProcessType).ConfigureAwait(false);

					try
					{
						// Data databases get a status write with true before the program launches
						// and another, with false and true, after it ends.
						if (database.DatabaseType == DatabaseType.Data)
						{
							IServiceStatusRepository repository = this._serviceStatusRepositoryFunc.Invoke(database);
							await repository.SaveAsync(applicationProcess.ProcessType.ToString(), true).ConfigureAwait(false);
						}

						using (Process? osProcess = Process.Start(processStart))
						{
							if (osProcess != null)
							{
								queueItem.Process = osProcess;
								StringBuilder errorOutput = new StringBuilder();
								osProcess.ErrorDataReceived += (sender, e) =>
								{
									errorOutput.Append(e.Data);
								};
								osProcess.BeginErrorReadLine();

								// When stoppingToken is cancelled this throws, and the catch below
								// records the run as Errored with the exception message.
								await osProcess.WaitForExitAsync(stoppingToken).ConfigureAwait(false);

								// A run that lasted 90 seconds gives "Ran for 1.50 minutes. "; the
								// invariant culture keeps the decimal point fixed.
								details = string.Format(System.Globalization.CultureInfo.InvariantCulture, "Ran for {0:F} minutes. ", (DateTime.UtcNow - applicationProcess.StartOfRun)!.Value.TotalMinutes);

								if (applicationProcess.LastRunResult == null)
								{
									if (osProcess.ExitCode == 0)
									{
										result = RunResult.Success;
									}
									else
									{
										result = RunResult.Errored;
										details = errorOutput.ToString();
									}
								}

								if (osProcess.ExitCode == 0)
								{
									await this._logManager.InformationAsync<ProcessQueueWorker>(database, startDateTime, "Completed {0}", applicationProcess.ProcessType).ConfigureAwait(false);
								}
								else
								{
									await this._logManager.InformationAsync<ProcessQueueWorker>(database, startDateTime, "Failed to run {0} - {1}", applicationProcess.ProcessType, details).ConfigureAwait(false);
								}
							}
							else
							{
								// Here result stays null and details empty, which the finally
								// block stores as the last run.
								await this._logManager.InformationAsync<ProcessQueueWorker>(database, startDateTime, "Failed to run {0} - Error creating external process", applicationProcess.ProcessType).ConfigureAwait(false);
							}
						}
					}
					catch (Exception e)
					{
						result = RunResult.Errored;
						details = e.Message;
						await this._logManager.ErrorAsync<ProcessQueueWorker>(database, e, startDateTime, "Failed to run {0}", applicationProcess.ProcessType).ConfigureAwait(false);
					}
					finally
					{
						// The finally runs on success, failure and cancellation, so every started
						// run returns the process to Idle and frees its slot.
						await applicationProcess.Lock.WaitAsync().ConfigureAwait(false);
						try
						{
							applicationProcess.Status = ProcessState.Idle;
							applicationProcess.StartOfRun = null;
							applicationProcess.LastRun = DateTime.UtcNow;
							if (applicationProcess.LastRunResult == null)
							{
								applicationProcess.LastRunResult = result;
								applicationProcess.LastRunDetails = details;
							}
							// The next run is counted from the end of this one: with a 15 minute
							// interval, a run ending at 10:40 is next due at 10:55.
							applicationProcess.NextRun = DateTime.UtcNow.AddMinutes(applicationProcess.IntervalInMinutes);
						}
						finally
						{
							applicationProcess.Lock.Release();

							this.ActiveProcesses.TryRemove(queueItem.Id, out var _);
							// Update all Processes
							await this._hubContext.Clients.All.ProcessesUpdatedAsync(database.Id).ConfigureAwait(false);
						}

						if (database.DatabaseType == DatabaseType.Data)
						{
							// Its own try keeps a failed status write from escaping the background
							// task; the error is only logged.
							try
							{
								IServiceStatusRepository repository = this._serviceStatusRepositoryFunc.Invoke(database);
								await repository.SaveAsync(applicationProcess.ProcessType.ToString(), false, true).ConfigureAwait(false);
							}
							catch (Exception e)
							{
								await this._logManager.ErrorAsync<ProcessQueueWorker>(database, e, "Error updating database", applicationProcess.ProcessType).ConfigureAwait(false);
							}
						}
					}
				},
				stoppingToken);
		}

		/// <summary>
		/// Works on a snapshot of ActiveProcesses because run tasks remove entries while this loop
		/// is running.
		/// </summary>
		private async Task CleanUpQueueAsync()
		{
			DateTime startDateTime = await this._logManager.DebugAsync<ProcessQueueWorker>("Checking process activity").ConfigureAwait(false);

			foreach (ProcessorQueueItem item in this.ActiveProcesses.Values.ToImmutableList())
			{
				Database? database = this._databaseManager.GetById(item.DatabaseId);
				if (database != null)
				{
					try
					{
						ApplicationProcess? applicationProcess = database.Processes.FirstOrDefault(x => x.ProcessType == item.ProcessType);
						// An item whose program has not been assigned to it yet falls to the else
						// branch and is removed like an item of an unknown process type.
						if (applicationProcess != null && item.Process != null)
						{
							if (applicationProcess.StartOfRun != null)
							{
								// A run that started at 10:00 with a 30 minute timeout is killed
								// on the first pass after 10:30.
								if (applicationProcess.StartOfRun.Value.AddMinutes(applicationProcess.TimeOutInMinutes) < DateTime.UtcNow)
								{
									await this._logManager.WarningAsync<ProcessQueueWorker>(database, "Process {1} timed out ({0} minutes) and was killed.", applicationProcess.TimeOutInMinutes, applicationProcess.ProcessType).ConfigureAwait(false);

									await applicationProcess.Lock.WaitAsync().ConfigureAwait(false);
									try
									{
										// Set before the kill, under the same Lock the run task
										// takes in its finally block, so the run sees it when its
										// wait returns.
										applicationProcess.LastRunResult = RunResult.TimedOut;
										applicationProcess.LastRunDetails = $"Process timed out ({applicationProcess.TimeOutInMinutes} minutes) and was killed.";
									}
									finally
									{
										applicationProcess.Lock.Release();
										// Kill(true) ends the whole process tree; the item itself
										// is removed by its run task once the wait returns.
										item.Process.Kill(true);
									}
								}
							}
						}
						else
						{
							this.ActiveProcesses.TryRemove(item.Id, out var _);
							await this._logManager.WarningAsync<ProcessQueueWorker>(database, "Stopping Process {0} as it is not part of Database", item.ProcessType).ConfigureAwait(false);
						}

						if (database.DatabaseType == DatabaseType.Data)
						{
							IServiceStatusRepository repository = this._serviceStatusRepositoryFunc.Invoke(database);
							await repository.SaveAsync(item.ProcessType.ToString(), false, false, true).ConfigureAwait(false);
						}
					}
					catch (Exception e)
					{
						await this._logManager.ErrorAsync<ProcessQueueWorker>(database, e, "Error cleaning {0}", item.ProcessType).ConfigureAwait(false);
					}
				}
				else
				{
					this.ActiveProcesses.TryRemove(item.Id, out var _);
					await this._logManager.WarningAsync<ProcessQueueWorker>("Stopping Process {0} as Database {1} does not exist", item.ProcessType, item.DatabaseId).ConfigureAwait(false);
				}
			}

			await this._logManager.DebugAsync<ProcessQueueWorker>(startDateTime, "Completed checking process activity").ConfigureAwait(false);
		}

		/// <summary>
		/// Disposes tracked items, which kills their programs, and empties the list without
		/// waiting for their tasks, then calls base StopAsync to end the loop. The items go first:
		/// cancelling the stopping token ends each run's wait, and the run then releases its
		/// program without killing it.
		/// </summary>
		public override Task StopAsync(CancellationToken cancellationToken)
		{
			foreach (ProcessorQueueItem processorQueueItem in this.ActiveProcesses.Values)
			{
				processorQueueItem.Dispose();
			}

			this.ActiveProcesses.Clear();

			return base.StopAsync(cancellationToken);
		}
	}
}
