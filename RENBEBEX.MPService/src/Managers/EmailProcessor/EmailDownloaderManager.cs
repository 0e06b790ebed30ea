/*
 * Downloads messages from the configured incoming mail account for one database and stores any
 * that are not already saved. ProcessAsync builds its repositories and importer from the injected
 * per-database delegates, writes a start entry to the importer log, checks the account settings,
 * connects, then walks the server's ids one at a time inside their own error handling. Each
 * message is skipped if already stored or dated before DownloadFrom; otherwise it is saved and, if
 * configured, deleted from the server. Save failures go to LogErrorAsync, which writes at most one
 * importer log entry per message unique id.
 */
using RENBEBEX.BOL.Interfaces.Managers.Emails;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails;
using RENBEBEX.BOL.Interfaces.Services.Emails;
using RENBEBEX.BOL.Interfaces.Services.Emails.Protocols;
using RENBEBEX.MPService.Domain.Databases;
using RENBEBEX.MPService.Interfaces.Managers.EmailProcessor;
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.MPService.Managers.EmailProcessor
{
	public class EmailDownloaderManager : IEmailDownloaderManager
	{
		private readonly Interfaces.Managers.Logging.ILogManager _logManager;
		/// <summary>
		/// Each Func field builds a dependency bound to the given Database, so one instance can
		/// serve several databases; ProcessAsync and LogErrorAsync invoke them on every call rather
		/// than caching the results.
		/// </summary>
		private readonly Func<Database, IEmailAccountSettingsRepository> _emailAccountSettingsRepositoryFunc;
		private readonly Func<Database, IEmailImporterManager> _incomingEmailManagerFunc;
		private readonly Func<Database, RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails.IEmailImporterLogRepository> _emailImporterLogRepositoryFunc;
		private readonly Func<Database, IIncomingEmailErrorRepository> _incomingEmailErrorRepositoryFunc;
		private readonly IIncomingEmailServerFactory _incomingEmailServerFactory;

		public EmailDownloaderManager(
			Interfaces.Managers.Logging.ILogManager logManager,
			Func<Database, IEmailAccountSettingsRepository> emailAccountSettingsRepositoryFunc,
			Func<Database, IEmailImporterManager> incomingEmailManagerFunc,
			Func<Database, RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails.IEmailImporterLogRepository> emailImporterLogRepositoryFunc,
			Func<Database, IIncomingEmailErrorRepository> incomingEmailErrorRepositoryFunc,
			IIncomingEmailServerFactory incomingEmailServerFactory)
		{
			_logManager = logManager;
			_emailAccountSettingsRepositoryFunc = emailAccountSettingsRepositoryFunc;
			_incomingEmailManagerFunc = incomingEmailManagerFunc;
			_emailImporterLogRepositoryFunc = emailImporterLogRepositoryFunc;
			_incomingEmailErrorRepositoryFunc = incomingEmailErrorRepositoryFunc;
			_incomingEmailServerFactory = incomingEmailServerFactory;
		}

		public async Task ProcessAsync(Database database)
		{
			var emailAccountSettingsRepository = _emailAccountSettingsRepositoryFunc(database);
			var emailImporterLogRepository = _emailImporterLogRepositoryFunc(database);
			// Written before the settings check, so even a run with no account configured leaves a
			// DownloadingEmail entry.
			await emailImporterLogRepository.AddAsync(new BOL.Domain.Emails.EmailImporterLog { MessageType = BOL.Domain.Enums.Emails.LogMessage.DownloadingEmail }).ConfigureAwait(false);

			var settings = await emailAccountSettingsRepository.GetAsync().ConfigureAwait(false);
			// Both the server and the account name are required; if either is missing the run only
			// warns and returns without connecting.
			if (string.IsNullOrEmpty(settings.IncomingServer) || string.IsNullOrEmpty(settings.IncomingAccountName))
			{
				await _logManager.WarningAsync<EmailDownloaderManager>(database, "Incoming Email account not setup").ConfigureAwait(false);
				return;
			}

			using IIncomingEmailServer emailServer = _incomingEmailServerFactory.GetServer(settings);

			// A connection failure is recorded in the importer log and then rethrown, so the
			// caller still sees it; the using declaration disposes the server either way.
			try
			{
				emailServer.Connect(settings);
				await _logManager.DebugAsync<EmailDownloaderManager>(database, "Connected to account {0}", settings.IncomingAccountName).ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				Exception exception = ex;
				// The inner exception's message and HResult are preferred when one is present.
				if (ex.InnerException != null) exception = ex.InnerException;
				await emailImporterLogRepository.AddAsync(new BOL.Domain.Emails.EmailImporterLog { MessageType = BOL.Domain.Enums.Emails.LogMessage.ErrorConnectingToEmailClient, Description = exception.Message, ErrorNumber = exception.HResult }).ConfigureAwait(false);
				throw;
			}
			var emailIds = emailServer.GetIds();
			// The value returned here is passed back with the completion message, pairing the
			// start and end log entries for this run.
			var downLoadStart = await _logManager.InformationAsync<EmailDownloaderManager>(database, "Retrieved {0} emails", emailIds.Count()).ConfigureAwait(false);

			var incomingEmailManager = _incomingEmailManagerFunc.Invoke(database);


			// Ids are processed in the reverse of the order the server returned them. Each id has
			// its own try block, so one failing message does not stop the others.
			foreach (var id in emailIds.Reverse())
			{
				try
				{

					var email = emailServer.GetEmail(id);
					// We need null check here as sometimes a requested email is not return
					if (email is not null)
					{
						// The duplicate check uses both the server id and the message date.
						var existingEmail = await incomingEmailManager.GetByExternalIdAsync(id, email.Date).ConfigureAwait(false);

						if (existingEmail == null)
						{
							try
							{
								// A null DownloadFrom means no lower bound. With a bound set, a
								// message dated exactly at the bound is saved. A message with no
								// date is skipped, because the lifted comparison with a null date
								// is false.
								if (settings.DownloadFrom == null || email.Date >= settings.DownloadFrom)
								{
									var entetiesSaved = await incomingEmailManager.SaveAsync(email).ConfigureAwait(false);
									// Deletion happens only after SaveAsync reports at least one
									// entity written, so the server copy is never removed unless
									// something was stored. A result of zero leaves the message on
									// the server, and the duplicate check will not find it on a
									// later run.
									if (entetiesSaved > 0)
									{
										await _logManager.DebugAsync<EmailDownloaderManager>(database, "Email Saved. {0} - {1} - {2}", id, email.Subject, email.Date).ConfigureAwait(false);
										if (settings.RemoveFromServer)
										{
											emailServer.Delete(id);
											await _logManager.DebugAsync<EmailDownloaderManager>(database, "Email removed from server. {0} - {1} - {2}", id, email.Subject, email.Date).ConfigureAwait(false);
										}
									}
									else
									{
										await _logManager.ErrorAsync<EmailDownloaderManager>(database, "Email not saved. {0} - {1} - {2}", id, email.Subject, email.Date).ConfigureAwait(false);
									}
								}
								else
								{
									await _logManager.DebugAsync<EmailDownloaderManager>(database, "Not saving email as it was sent before the download from date. {0} - {1}", email.Subject, email.Date).ConfigureAwait(false);
								}
							}
							catch (Exception ex)
							{
								var exception = ex;
								// Save errors use the inner exception when present, matching the
								// connection handler.
								if (ex.InnerException != null) exception = ex.InnerException;

								await LogErrorAsync(database, exception, email, emailImporterLogRepository).ConfigureAwait(false);
							}
						}
						else
						{
							await _logManager.DebugAsync<EmailDownloaderManager>(database, "Email already been saved, {0} - {1} - {2}", id, email.Subject, email.Date).ConfigureAwait(false);
						}
					}
					else
					{
						await _logManager.DebugAsync<EmailDownloaderManager>(database, "Email {0} not found on server", id).ConfigureAwait(false);
					}

				}
				catch (Exception ex)
				{
					// Catches failures outside the save block, such as GetEmail, the duplicate
					// lookup or logging.
					await _logManager.ErrorAsync<EmailDownloaderManager>(database, ex, "Error downloading email {0}", id).ConfigureAwait(false);
				}
			}

			emailServer.Disconnect();

			// Reached only after every id has been handled.
			await _logManager.InformationAsync<EmailDownloaderManager>(database, downLoadStart, "Completed retrieving emails").ConfigureAwait(false);
		}

		private async Task LogErrorAsync(Database database, Exception ex, BOL.Domain.Emails.IncomingEmail email, RENBEBEX.BOL.Interfaces.Repositories.Gateway.Emails.IEmailImporterLogRepository emailImporterLogRepository)
		{
			// Always logs to the general log; the importer log entry below is deduplicated.
			await _logManager.ErrorAsync<EmailDownloaderManager>(database, ex, "Error saving email. {0} - {1} - {2}", email.UniqueId, email.Subject, email.Date).ConfigureAwait(false);

			try
			{
				var incomingEmailErrorRepository = _incomingEmailErrorRepositoryFunc.Invoke(database);

				// The o round-trip format applies only to a real date. When Date is null the plain
				// string is substituted, and the format specifier has no effect on it.
				var errorMessage = string.Format(CultureInfo.InvariantCulture, "Failed to save email sent {0:o} by {1} with subject '{2}'.",
					email.Date ?? (object)"Null date",
					string.IsNullOrEmpty(email.Sender) ? "Null sender" : email.Sender,
					string.IsNullOrEmpty(email.Subject) ? "Null subject" : email.Subject);

				// Only the first failure for a given UniqueId writes an importer log entry and
				// records the id; repeats on later runs are only debug-logged.
				if ((await incomingEmailErrorRepository.PreviouslyErroredAsync(email.UniqueId).ConfigureAwait(false)) == false)
				{
					await emailImporterLogRepository.AddAsync(new BOL.Domain.Emails.EmailImporterLog 
					{ 
						MessageType = BOL.Domain.Enums.Emails.LogMessage.FailedToSaveEmail, 
						Description = errorMessage + Environment.NewLine + ex.ToString(), 
						ErrorNumber = ex.HResult 
					}).ConfigureAwait(false);

					// Recorded after the log entry, so a failed AddAsync leaves the id unrecorded
					// and the entry is attempted again next time.
					await incomingEmailErrorRepository.SaveAsync(email.UniqueId).ConfigureAwait(false);

					await _logManager.DebugAsync<EmailDownloaderManager>(database, "Logged erroring email. {0} - {1} - {2}", email.UniqueId, email.Subject, email.Date).ConfigureAwait(false);
				}
				else
				{
					await _logManager.DebugAsync<EmailDownloaderManager>(database, "Error already logged. {0} - {1} - {2}", email.UniqueId, email.Subject, email.Date).ConfigureAwait(false);
				}
			}
			catch (Exception errorAdd)
			{
				// Failures while reporting are logged and swallowed, so they do not reach the
				// caller's per-email handler.
				await _logManager.ErrorAsync<EmailDownloaderManager>(database, errorAdd, "Error reporting on error for email. {0} - {1} - {2}", email.UniqueId, email.Subject, email.Date).ConfigureAwait(false); ;
			}
		}
	}
}
