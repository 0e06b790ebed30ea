/*
 * Holds an outgoing email payload type and a static helper that polices child processes started by
 * the service. Each cleanup method walks a process list and kills any still-running process that
 * has run longer than its limit in minutes. It then records the kill through
 * ServiceStatusRepository, logs a warning and drops exited processes from the list. Application
 * processes are matched to running, non-inbuilt applications by process handle and use each
 * application's TimeOut. Importer processes share one configured timeout. Exceptions are logged
 * rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Xml.Serialization;
using MPServiceCommon;
using RENBEBEX.BOL.EF_Repositories;

namespace RENBEBEX.MPService
{
	public class OutgoingEmail
	{
		public List<int> ContactIds;
		public string BodyText;
		public string Subject;
		public List<string> EmailAddresses;
	}

	public static class ProcessManager
	{
		public static Common.Logger Logger = new Common.Logger();
		static readonly Common.ConfigFile ConfigFile = new Common.ConfigFile();
		/// <summary>
		/// Private, so only this class locks on it while searching the import file queue.
		/// </summary>
		private static readonly object _queueListLock = new object();

		public static void CleanApplicationProcessList(List<MP5Database> myDatabaseList, List<System.Diagnostics.Process> pList)
		{
			try
			{
				foreach (System.Diagnostics.Process p in pList)
				{
					if (!p.HasExited)
					{
						// Check if the process is later than the maximum running time
						foreach (MP5Database myDatabase in myDatabaseList)
						{
							foreach (MP5Application app in myDatabase.ApplicationList)
							{
								// A TimeOut of zero or less turns the limit off; for example
								// TimeOut 30 kills a matching process once it has run 31 minutes.
								if (app.TimeOut > 0 && app.InbuiltApp == MP5Application.eInbuiltApp.NotInbuilt && app.Status == MP5Application.eAppStatus.Running)
								{
									if (app.ProcessHandle == p.Handle)
									{
										if ((DateTime.Now - p.StartTime).TotalMinutes > app.TimeOut)
										{
											p.Kill();
											ServiceStatusRepository _serviceStatusRepository = new ServiceStatusRepository();
											_serviceStatusRepository.UpdateServiceStatusKilled(app, myDatabase);

											// Measured after the kill, so this is always above
											// TimeOut times 60 seconds.
											double timeTaken = (DateTime.Now - p.StartTime).TotalSeconds;
											Logger.Write(string.Format(CultureInfo.InvariantCulture,
												"{0} has been terminated after running for more than the defined maximum of {1} minutes. Database: '{2}'. TimeTaken={3} seconds", app.Name, app.TimeOut, myDatabase.DatabaseName, timeTaken), NLog.LogLevel.Warn);
										}
									}
								}
							}
						}
					}
				}

				//remove all the exited proceses in the list
				List<System.Diagnostics.Process> removedProcess = pList.Where(p => p.HasExited).ToList();
				// Removal goes through a separate list because removing from pList while iterating
				// it would break the enumerator.
				foreach (System.Diagnostics.Process p in removedProcess)
				{
					// Stops the process from raising its Exited event.
					p.EnableRaisingEvents = false;
					pList.Remove(p);
				}
			}
			catch (Exception ex)
			{
				Logger.Write(ex.Message + "- Location: CleanProcessList()", NLog.LogLevel.Error);
			}
		}

		public static void CleanImporterProcessList(List<System.Diagnostics.Process> pList, List<MPServiceCommon.ImportFile> fileQueue)
		{
			try
			{				
				foreach (System.Diagnostics.Process p in pList)
				{
					if (!p.HasExited)
					{
						// Check if the process is later than the maximum running time
						if ((DateTime.Now - p.StartTime).TotalMinutes > ConfigFile.ImporterTimeoutInMinutes)
						{
							// Update the table
							ServiceStatusRepository _serviceStatusRepository = new ServiceStatusRepository();
							// EF - lock here, otherwise the "modified" enumeration later might break
							lock (_queueListLock)
							{
								// The copy lets the search run over a stable snapshot even if the
								// queue changes.
								var Qlist = fileQueue.ToList(); // Make a quick copy of the Qf list so we can do the search without dealing with the enumeration below
								var qf = Qlist.FirstOrDefault(x => x.ImporterHandle == p.Handle);
								// With no matching queue entry, no status is recorded, but the
								// process is still killed below.
								if (qf != null)
								{
									_serviceStatusRepository.UpdateFileImporterServiceStatusKilled(qf.Database);
								}
							}
														
							// Killed after the status update and outside the lock, so the lock is
							// held only for the search.
							p.Kill();							
							
							Logger.Write(string.Format(CultureInfo.InvariantCulture,
								"Importer has been terminated after running for more than the defined maximum of {0} minutes. Filename: '{1}'. TimeTaken={2} seconds", ConfigFile.ImporterTimeoutInMinutes, p.StartInfo.FileName, 
								(DateTime.Now - p.StartTime).TotalSeconds), NLog.LogLevel.Warn);
						}
					}
				}

				//remove all the exited proceses in the list
				List<System.Diagnostics.Process> removedProcess = pList.Where(p => p.HasExited).ToList();
				foreach (System.Diagnostics.Process p in removedProcess)
				{
					p.EnableRaisingEvents = false;						
					pList.Remove(p);
					// Only importer processes are disposed here; the application variant just
					// removes them.
					p.Dispose();
				}
			}
			catch (Exception ex)
			{
				// Logs the full exception with stack trace, where the application variant logs
				// only the message.
				Logger.Write("Error occurred in CleanProcessList(): " + ex?.ToString(), NLog.LogLevel.Error);
			}
		}
	}
}
