/*
 * Keeps one tblServiceStatus row per application name in each data database, linked to a
 * tblApplicationIntervalSetting row that holds its limits. The row is updated as runs start, end
 * or are killed, and as the file importer's queue and process count change. Every method builds an
 * Entity Framework connection string per database through ConnectionUtilities and opens a
 * short-lived MPEntities context. It then finds the row by ApplicationName with SingleOrDefault,
 * changes the tracked entity and calls SaveChanges. The init methods create or reset the rows; the
 * update methods change nothing when the row is missing, so init has to run first. The direct
 * methods skip gateway databases, while the in-built processor methods need the gateway and fan
 * out over every database that usp_Database_Load lists.
 */
using RENBEBEX.DAL;
using MPServiceCommon;
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.EntityClient;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace RENBEBEX.MPService.Common.BOL.EF_Repositories
{
    public class ServiceStatusRepository
    {
        #region InitialiseServiceStatus methods
        /// <summary>
        /// Creates or resets a status row for each application in each non-gateway database's
        /// ApplicationList. A found row gets its interval setting overwritten from the application
        /// and is reset to zero instances, zero queue, status id 0, and start and end both set to
        /// now. A missing row gets a new interval setting first, then a status row pointing at it.
        /// </summary>
        public void InitialiseServiceStatus(List<MP5Database> databaseList)
        {
            foreach (MP5Database database in databaseList)
            {
                if (!database.IsGatewayDatabase)
                {
                    string entityConnection =
                        ConnectionUtilities.BuildDataDBConnectionStringForEntityFramework(
                            database.ServerName,
                            database.DatabaseName,
                            database.WinAuth,
                            database.UserName,
                            database.Password);

                    // Each database gets its own context, which is disposed before the next
                    // database is opened.
                    using (MPEntities mpEntityContext = new MPEntities(entityConnection))
                    {
                        foreach (MP5Application application in database.ApplicationList)
                        {
                            // SingleOrDefault throws if two rows share the name, so names must be
                            // unique within a database; no row gives null and the insert branch.
                            tblServiceStatu exisitngServiceStatus = (from ss in mpEntityContext.tblServiceStatus
                                                                     where ss.ApplicationName == application.Name
                                                                     select ss).SingleOrDefault();

                            if (exisitngServiceStatus != null)
                            {
                                tblApplicationIntervalSetting exisitngInterval = (from ais in mpEntityContext.tblApplicationIntervalSettings
                                                                                  where ais.lApplicationIntervalSettingId == exisitngServiceStatus.lApplicationIntervalSettingId
                                                                                  select ais).SingleOrDefault();

                                // A status row whose setting id matches no interval row is left
                                // untouched, and the SaveChanges below then has nothing to write.
                                if (exisitngInterval != null)
                                {
                                    // Int32.Parse throws on a null or non-numeric MaxProcesses.
                                    // That ends the whole call, though rows already saved for
                                    // earlier applications and databases stay saved.
                                    exisitngInterval.lMaxInstances = Int32.Parse(application.MaxProcesses);
                                    exisitngInterval.IntervalInMinutes = application.Interval;
                                    exisitngInterval.TimeoutInMinutes = application.TimeOut;

                                    exisitngServiceStatus.ApplicationName = application.Name;
                                    exisitngServiceStatus.StartTimeInUTC = DateTime.UtcNow;
                                    exisitngServiceStatus.EndTimeInUTC = DateTime.UtcNow;
                                    exisitngServiceStatus.lInstancesRunning = 0;
                                    exisitngServiceStatus.QueuedWorkLength = 0;
                                    // The status id is written as a raw 0, not through a
                                    // ServiceStatus member.
                                    exisitngServiceStatus.lServiceStatusDescriptionId = 0;

                                    mpEntityContext.SaveChanges();
                                }
                            }
                            else
                            {
                                tblApplicationIntervalSetting newInterval = new tblApplicationIntervalSetting()
                                {
                                    lMaxInstances = Int32.Parse(application.MaxProcesses),
                                    IntervalInMinutes = application.Interval,
                                    TimeoutInMinutes = application.TimeOut
                                };

                                mpEntityContext.tblApplicationIntervalSettings.Add(newInterval);
                                // The interval row is saved on its own first so that Entity
                                // Framework fills in its generated key, which the new status row
                                // copies below. If the save reports zero rows, no status row is
                                // added.
                                int returnAPP = mpEntityContext.SaveChanges();
                                if (returnAPP > 0)
                                {
                                    tblServiceStatu newServiceStatus = new tblServiceStatu()
                                    {
                                        ApplicationName = application.Name,
                                        StartTimeInUTC = DateTime.UtcNow,
                                        EndTimeInUTC = DateTime.UtcNow,
                                        lInstancesRunning = 0,
                                        QueuedWorkLength = 0,
                                        lServiceStatusDescriptionId = 0,
                                        lApplicationIntervalSettingId = newInterval.lApplicationIntervalSettingId
                                    };

                                    mpEntityContext.tblServiceStatus.Add(newServiceStatus);
                                }
                            }

                            // Writes the status row added in the insert branch; after the update
                            // branch nothing is pending.
                            mpEntityContext.SaveChanges();
                        }
                    }
                }
            }
        }
        #endregion

        #region UpdateServiceStatus methods
        /// <summary>
        /// Marks a run as started: start time now and end time null, which marks the run as open
        /// until UpdateServiceStatusEnd or UpdateServiceStatusKilled sets an end. The status id
        /// keeps its previous value.
        /// </summary>
        public void UpdateServiceStatus(MP5Application application, MP5Database database)
        {
            //don't even try to update for the gateway
            if (database.IsGatewayDatabase)
                return;

            string entityConnection =
                ConnectionUtilities.BuildDataDBConnectionStringForEntityFramework(
                    database.ServerName,
                    database.DatabaseName,
                    database.WinAuth,
                    database.UserName,
                    database.Password);

            using (MPEntities mpEntityContext = new MPEntities(entityConnection))
            {
                // With no row for this application nothing is written and no error is raised.
                tblServiceStatu exisitngServiceStatus = (from ss in mpEntityContext.tblServiceStatus
                                                         where ss.ApplicationName == application.Name
                                                         select ss).SingleOrDefault();

                if (exisitngServiceStatus != null)
                {
                    exisitngServiceStatus.StartTimeInUTC = DateTime.UtcNow;
                    exisitngServiceStatus.EndTimeInUTC = null;

                    mpEntityContext.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Grades a finished external process by its run time. The process must have exited, since
        /// Process.ExitTime throws InvalidOperationException otherwise.
        /// </summary>
        public void UpdateServiceStatusEnd(MP5Application application, MP5Database database, Process process)
        {
            //don't even try to update for the gateway
            if (database.IsGatewayDatabase)
                return;

            string entityConnection =
                ConnectionUtilities.BuildDataDBConnectionStringForEntityFramework(
                    database.ServerName,
                    database.DatabaseName,
                    database.WinAuth,
                    database.UserName,
                    database.Password);

            using (MPEntities mpEntityContext = new MPEntities(entityConnection))
            {
                tblServiceStatu exisitngServiceStatus = (from ss in mpEntityContext.tblServiceStatus
                                                         where ss.ApplicationName == application.Name
                                                         select ss).SingleOrDefault();

                if (exisitngServiceStatus != null)
                {
                    // Example: start 10:00, exit 10:07 gives 7 minutes; with Interval 5 and
                    // TimeOut 10 that is Warning, while 4 minutes would be OK. At 10 minutes or
                    // more neither branch runs and the stored id is kept.
                    TimeSpan span = process.ExitTime.Subtract(process.StartTime);
                    // TotalMinutes is the whole run time in minutes, the unit that Interval and
                    // TimeOut are stored in.
                    double minutes = span.TotalMinutes;

                    //Less than Interval minutes - Green
                    if (minutes < application.Interval)
                        exisitngServiceStatus.lServiceStatusDescriptionId = (int)MP5Application.ServiceStatus.OK;
                    //Between Interval minutes and Application.TimeOut minutes - Amber; a longer run
                    //was killed by CleanApplicationProcessList and keeps the Stopped status set then
                    else if (minutes < application.TimeOut)
                        exisitngServiceStatus.lServiceStatusDescriptionId = (int)MP5Application.ServiceStatus.Warning;

                    // The end time is taken when this runs, not from process.ExitTime, so it can
                    // be later than the real exit.
                    exisitngServiceStatus.EndTimeInUTC = DateTime.UtcNow;


                    mpEntityContext.SaveChanges();
                }
            }
        }

		/// <summary>
		/// Records a killed run: start time from the application's LastRun, end time now, status
		/// Stopped.
		/// </summary>
		public void UpdateServiceStatusKilled(MP5Application application, MP5Database database)
		{
			//don't even try to update for the gateway
			if (database.IsGatewayDatabase)
				return;

			string entityConnection =
				ConnectionUtilities.BuildDataDBConnectionStringForEntityFramework(
					database.ServerName,
					database.DatabaseName,
					database.WinAuth,
					database.UserName,
					database.Password);

			using (MPEntities mpEntityContext = new MPEntities(entityConnection))
			{
				tblServiceStatu exisitngServiceStatus = (from ss in mpEntityContext.tblServiceStatus
														 where ss.ApplicationName == application.Name
														 select ss).SingleOrDefault();

				if (exisitngServiceStatus != null)
				{
					// ToUniversalTime treats a LastRun of Local or Unspecified kind as local time
					// and leaves a Utc value unchanged.
					exisitngServiceStatus.StartTimeInUTC = application.LastRun.ToUniversalTime();
					exisitngServiceStatus.EndTimeInUTC = DateTime.UtcNow;
					exisitngServiceStatus.lServiceStatusDescriptionId = (int)MP5Application.ServiceStatus.Stopped;

					mpEntityContext.SaveChanges();
				}
			}
		}
		#endregion

		#region InBuilt Processor
		/// <summary>
		/// Does the same create-or-reset as InitialiseServiceStatus, but for one application across
		/// every database the gateway lists. Unlike the other methods, it returns at once unless it
		/// is given the gateway database.
		/// </summary>
		public void InBuiltProcessorInit(MP5Application application, MP5Database gatewayDatabase)
        {
            if (!gatewayDatabase.IsGatewayDatabase)
                return;

            using (MP_Trunk_GatewayEntities gatewayUtils = new MP_Trunk_GatewayEntities(ConnectionUtilities.BuildGatewayConnectionStringForEntityFramework(gatewayDatabase.DatabaseCS)))
            {
                // ToList reads the whole list before the loop body opens any data database. The
                // server, name and credentials then come from each listed row rather than from an
                // MP5Database.
                foreach (usp_Database_Load_Result database in gatewayUtils.usp_Database_Load().ToList())
                {
                    string entityConnection =
                        ConnectionUtilities.BuildDataDBConnectionStringForEntityFramework(
                            database.ServerName,
                            database.DatabaseName,
                            database.IsWinAuth,
                            database.Username,
                            database.Password);

                    using (MPEntities mpEntityContext = new MPEntities(entityConnection))
                    {
                        tblServiceStatu exisitngServiceStatus = (from ss in mpEntityContext.tblServiceStatus
                                                                 where ss.ApplicationName == application.Name
                                                                 select ss).SingleOrDefault();

                        if (exisitngServiceStatus != null)
                        {
                            tblApplicationIntervalSetting exisitngInterval = (from ais in mpEntityContext.tblApplicationIntervalSettings
                                                                              where ais.lApplicationIntervalSettingId == exisitngServiceStatus.lApplicationIntervalSettingId
                                                                              select ais).SingleOrDefault();

                            if (exisitngInterval != null)
                            {
                                exisitngInterval.lMaxInstances = Int32.Parse(application.MaxProcesses);
                                exisitngInterval.IntervalInMinutes = application.Interval;
                                exisitngInterval.TimeoutInMinutes = application.TimeOut;

                                exisitngServiceStatus.ApplicationName = application.Name;
                                exisitngServiceStatus.StartTimeInUTC = DateTime.UtcNow;
                                exisitngServiceStatus.EndTimeInUTC = DateTime.UtcNow;
                                exisitngServiceStatus.lInstancesRunning = 0;
                                exisitngServiceStatus.QueuedWorkLength = 0;
                                exisitngServiceStatus.lServiceStatusDescriptionId = 0;

                                mpEntityContext.SaveChanges();
                            }
                        }
                        else
                        {
                            tblApplicationIntervalSetting newInterval = new tblApplicationIntervalSetting()
                            {
                                lMaxInstances = Int32.Parse(application.MaxProcesses),
                                IntervalInMinutes = application.Interval,
                                TimeoutInMinutes = application.TimeOut
                            };

                            mpEntityContext.tblApplicationIntervalSettings.Add(newInterval);
                            // As in InitialiseServiceStatus, this save yields the new interval
                            // key, and a zero-row result skips the status insert.
                            int returnAPP = mpEntityContext.SaveChanges();
                            if (returnAPP > 0)
                            {
                                tblServiceStatu newServiceStatus = new tblServiceStatu()
                                {
                                    ApplicationName = application.Name,
                                    StartTimeInUTC = DateTime.UtcNow,
                                    EndTimeInUTC = DateTime.UtcNow,
                                    lInstancesRunning = 0,
                                    QueuedWorkLength = 0,
                                    lServiceStatusDescriptionId = 0,
                                    lApplicationIntervalSettingId = newInterval.lApplicationIntervalSettingId
                                };

                                mpEntityContext.tblServiceStatus.Add(newServiceStatus);
                            }
                        }

                        // Writes the status row added in the insert branch, if any.
                        mpEntityContext.SaveChanges();

                    }
                }
            }
        }

		/// <summary>
		/// Only acts when db is the gateway, and writes the end of an in-built run into every
		/// listed database. Grading uses the stopwatch and only Interval; TimeOut is not consulted.
		/// Example: with Interval 5, an elapsed 5.5 minutes gives Warning, while exactly 5 gives OK
		/// because the comparison is strict.
		/// </summary>
		public void UpdateServiceStatusInbuiltEnd(MP5Application application, Stopwatch stopWatch, MP5Database db)
		{
			if (db.IsGatewayDatabase)
			{
				using (MP_Trunk_GatewayEntities gatewayUtils = new MP_Trunk_GatewayEntities(ConnectionUtilities.BuildGatewayConnectionStringForEntityFramework(db.DatabaseCS)))
				{
					foreach (usp_Database_Load_Result database in gatewayUtils.usp_Database_Load().ToList())
					{
						string entityConnection =
							ConnectionUtilities.BuildDataDBConnectionStringForEntityFramework(
								database.ServerName,
								database.DatabaseName,
								database.IsWinAuth,
								database.Username,
								database.Password);

						using (MPEntities mpEntityContext = new MPEntities(entityConnection))
						{
							tblServiceStatu exisitngServiceStatus;

							exisitngServiceStatus = (from ss in mpEntityContext.tblServiceStatus
													 where ss.ApplicationName == application.Name
													 select ss).SingleOrDefault();

							if (exisitngServiceStatus != null)
							{
								// The start time is restored from LastRun, as in
								// UpdateServiceStatusKilled, and the end time is now.
								exisitngServiceStatus.StartTimeInUTC = application.LastRun.ToUniversalTime();
								exisitngServiceStatus.EndTimeInUTC = DateTime.UtcNow;

								// Elapsed.TotalMinutes is the whole run time in minutes.
								if (stopWatch.Elapsed.TotalMinutes > application.Interval)
									exisitngServiceStatus.lServiceStatusDescriptionId = (int)MP5Application.ServiceStatus.Warning;
								else
									exisitngServiceStatus.lServiceStatusDescriptionId = (int)MP5Application.ServiceStatus.OK;

								mpEntityContext.SaveChanges();
							}

						}
					}
				}
			}
		}
		/// <summary>
		/// Takes raw gateway connection strings instead of MP5Database objects and marks the named
		/// application as started in every database of every gateway: start now, end null, status
		/// OK. An empty list does nothing.
		/// </summary>
		public void UpdateServiceStatusInbuiltStart(string applicationName, List<string> gatewayConnectionStrings)
        {
            MP_Trunk_GatewayEntities gatewayUtils = null;
            MPEntities mpEntityContext = null;
            tblServiceStatu exisitngServiceStatus = null;

            // Gateways are handled one after another; a database without a row for this
            // application is skipped.
            foreach (string connection in gatewayConnectionStrings)
            {
                using (gatewayUtils = new MP_Trunk_GatewayEntities(ConnectionUtilities.BuildGatewayConnectionStringForEntityFramework(connection)))
                {
                    if (gatewayUtils != null)
                    {
						foreach (usp_Database_Load_Result database in gatewayUtils.usp_Database_Load().ToList())
						{
							string entityConnection =
								ConnectionUtilities.BuildDataDBConnectionStringForEntityFramework(
									database.ServerName,
									database.DatabaseName,
									database.IsWinAuth,
									database.Username,
									database.Password);

							mpEntityContext = new MPEntities(entityConnection);

							// The lookup and save follow the same SingleOrDefault rules as the
							// other methods, so duplicate names throw.
							exisitngServiceStatus = (from ss in mpEntityContext.tblServiceStatus
													 where ss.ApplicationName == applicationName
													 select ss).SingleOrDefault();

							if (exisitngServiceStatus != null)
							{
								exisitngServiceStatus.StartTimeInUTC = DateTime.UtcNow;
								exisitngServiceStatus.EndTimeInUTC = null;
								exisitngServiceStatus.lServiceStatusDescriptionId = (int)MP5Application.ServiceStatus.OK;
								mpEntityContext.SaveChanges();
							}
						}
                    }
                }
            }
        }
        #endregion

        #region File Importer Processor
        /// <summary>
        /// Same create-or-reset as InitialiseServiceStatus, but for the fixed name "FileImporter"
        /// with limits from configFile. MaxImporters becomes the instance limit,
        /// ImporterRecheckInMinutes the interval and ImporterTimeoutInMinutes the timeout.
        /// ApplicationName is not re-set on update, since the lookup already matched it.
        /// </summary>
        public void InitFileImporter(List<MP5Database> databaseList, ConfigFile configFile)
        {
            foreach (MP5Database database in databaseList)
            {
                if (!database.IsGatewayDatabase)
                {
                    string entityConnection =
                        ConnectionUtilities.BuildDataDBConnectionStringForEntityFramework(
                            database.ServerName,
                            database.DatabaseName,
                            database.WinAuth,
                            database.UserName,
                            database.Password);

                    using (MPEntities mpEntityContext = new MPEntities(entityConnection))
                    {
                        // The literal "FileImporter" must match across this method and every file
                        // importer update method below, or they will not find the row.
                        tblServiceStatu exisitngServiceStatus = (from ss in mpEntityContext.tblServiceStatus
                                                                 where ss.ApplicationName == "FileImporter"
                                                                 select ss).SingleOrDefault();

                        if (exisitngServiceStatus != null)
                        {
                            tblApplicationIntervalSetting exisitngInterval = (from ais in mpEntityContext.tblApplicationIntervalSettings
                                                                              where ais.lApplicationIntervalSettingId == exisitngServiceStatus.lApplicationIntervalSettingId
                                                                              select ais).SingleOrDefault();

                            if (exisitngInterval != null)
                            {
                                exisitngInterval.lMaxInstances = configFile.MaxImporters;
                                exisitngInterval.IntervalInMinutes = configFile.ImporterRecheckInMinutes;
                                // Convert.ToInt32 turns the configured timeout into the int the
                                // setting takes.
                                exisitngInterval.TimeoutInMinutes = Convert.ToInt32(configFile.ImporterTimeoutInMinutes);

                                exisitngServiceStatus.StartTimeInUTC = DateTime.UtcNow;
                                exisitngServiceStatus.EndTimeInUTC = DateTime.UtcNow;
                                exisitngServiceStatus.lInstancesRunning = 0;
                                exisitngServiceStatus.QueuedWorkLength = 0;
                                exisitngServiceStatus.lServiceStatusDescriptionId = 0;

                                mpEntityContext.SaveChanges();
                            }
                        }
                        else
                        {
                            tblApplicationIntervalSetting newInterval = new tblApplicationIntervalSetting()
                            {
                                lMaxInstances = configFile.MaxImporters,
                                IntervalInMinutes = configFile.ImporterRecheckInMinutes,
                                TimeoutInMinutes = Convert.ToInt32(configFile.ImporterTimeoutInMinutes)
                            };

                            mpEntityContext.tblApplicationIntervalSettings.Add(newInterval);
                            int returnAPP = mpEntityContext.SaveChanges();
                            if (returnAPP > 0)
                            {
                                tblServiceStatu newServiceStatus = new tblServiceStatu()
                                {
                                    ApplicationName = "FileImporter",
                                    StartTimeInUTC = DateTime.UtcNow,
                                    EndTimeInUTC = DateTime.UtcNow,
                                    lInstancesRunning = 0,
                                    QueuedWorkLength = 0,
                                    lServiceStatusDescriptionId = 0,
                                    lApplicationIntervalSettingId = newInterval.lApplicationIntervalSettingId
                                };

                                mpEntityContext.tblServiceStatus.Add(newServiceStatus);
                            }
                        }

                        mpEntityContext.SaveChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Treats a killed importer thread as one file gone from the queue, then sets status
        /// Stopped.
        /// </summary>
        public void UpdateFileImporterServiceStatusKilled(MP5Database database)
        {
            //don't even try to update for the gateway
            if (database.IsGatewayDatabase)
                return;

            string entityConnection =
                ConnectionUtilities.BuildDataDBConnectionStringForEntityFramework(
                    database.ServerName,
                    database.DatabaseName,
                    database.WinAuth,
                    database.UserName,
                    database.Password);

            using (MPEntities mpEntityContext = new MPEntities(entityConnection))
            {
                tblServiceStatu exisitngServiceStatus = (from ss in mpEntityContext.tblServiceStatus
                                                         where ss.ApplicationName == "FileImporter"
                                                         select ss).SingleOrDefault();

                if (exisitngServiceStatus != null)
                {
                    // The count is floored at zero, and the end time is set only when it reaches
                    // zero. Example: 3 becomes 2 with the period still open; 1 becomes 0 and the
                    // end is set; 0 gives -1, stored as 0, with the end set.
                    int files = exisitngServiceStatus.QueuedWorkLength - 1;
                    exisitngServiceStatus.QueuedWorkLength = files < 0 ? 0 : files;

                    //instead of setting stop time to utcnow, check first in case incrementfilecount has been called in the time between thread started and killed
                    if (files <= 0)
                        exisitngServiceStatus.EndTimeInUTC = DateTime.UtcNow;

                    // Stopped is written even when other files remain queued.
                    exisitngServiceStatus.lServiceStatusDescriptionId = (int)MP5Application.ServiceStatus.Stopped;

                    mpEntityContext.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Adds one file to the queue and sets status OK.
        /// </summary>
        public void UpdateFileImporterServiceStatusIncrementFileCount(MP5Database database)
        {
            //don't even try to update for the gateway
            if (database.IsGatewayDatabase)
                return;

            string entityConnection =
                ConnectionUtilities.BuildDataDBConnectionStringForEntityFramework(
                    database.ServerName,
                    database.DatabaseName,
                    database.WinAuth,
                    database.UserName,
                    database.Password);

            using (MPEntities mpEntityContext = new MPEntities(entityConnection))
            {
                tblServiceStatu exisitngServiceStatus = (from ss in mpEntityContext.tblServiceStatus
                                                         where ss.ApplicationName == "FileImporter"
                                                         select ss).SingleOrDefault();

                if (exisitngServiceStatus != null)
                {
                    exisitngServiceStatus.QueuedWorkLength = exisitngServiceStatus.QueuedWorkLength + 1;
                    // A set end time means the last period closed, so a new one opens with start
                    // now and end null. Otherwise the start is kept, and it still measures from
                    // the first queued file. Example: 0 with end set becomes 1 with a fresh start;
                    // 2 while open becomes 3 with start kept.
                    if (exisitngServiceStatus.EndTimeInUTC != null)
                    {
                        exisitngServiceStatus.EndTimeInUTC = null;
                        exisitngServiceStatus.StartTimeInUTC = DateTime.UtcNow;
                    }
                    exisitngServiceStatus.lServiceStatusDescriptionId = (int)MP5Application.ServiceStatus.OK;

                    mpEntityContext.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Normal completion of one file. The count works as in
        /// UpdateFileImporterServiceStatusKilled, but the status is OK instead of Stopped.
        /// </summary>
        public void UpdateFileImporterServiceStatusDecrementFileCount(MP5Database database)
        {
            //don't even try to update for the gateway
            if (database.IsGatewayDatabase)
                return;

            string entityConnection =
                ConnectionUtilities.BuildDataDBConnectionStringForEntityFramework(
                    database.ServerName,
                    database.DatabaseName,
                    database.WinAuth,
                    database.UserName,
                    database.Password);

            using (MPEntities mpEntityContext = new MPEntities(entityConnection))
            {
                tblServiceStatu exisitngServiceStatus = (from ss in mpEntityContext.tblServiceStatus
                                                         where ss.ApplicationName == "FileImporter"
                                                         select ss).SingleOrDefault();

                if (exisitngServiceStatus != null)
                {
                    int files = exisitngServiceStatus.QueuedWorkLength - 1;
                    exisitngServiceStatus.QueuedWorkLength = files < 0 ? 0 : files;

                    // Example: 2 becomes 1 with the period still open, and 1 becomes 0 with the
                    // end time set.
                    if (files <= 0)
                        exisitngServiceStatus.EndTimeInUTC = DateTime.UtcNow;

                    exisitngServiceStatus.lServiceStatusDescriptionId = (int)MP5Application.ServiceStatus.OK;

                    mpEntityContext.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Stores processCount as lInstancesRunning and sets status OK. The queue length and start
        /// time are not touched.
        /// </summary>
        public void UpdateFileImporterProcessCount(MP5Database database, int processCount)
        {
            //don't even try to update for the gateway
            if (database.IsGatewayDatabase)
                return;

            string entityConnection =
                ConnectionUtilities.BuildDataDBConnectionStringForEntityFramework(
                    database.ServerName,
                    database.DatabaseName,
                    database.WinAuth,
                    database.UserName,
                    database.Password);

            using (MPEntities mpEntityContext = new MPEntities(entityConnection))
            {
                tblServiceStatu exisitngServiceStatus = (from ss in mpEntityContext.tblServiceStatus
                                                         where ss.ApplicationName == "FileImporter"
                                                         select ss).SingleOrDefault();

                if (exisitngServiceStatus != null)
                {
                    exisitngServiceStatus.lInstancesRunning = processCount;

                    // Zero running processes closes the period with end time now; any other count
                    // leaves the end time as it was.
                    if (processCount == 0)
                        exisitngServiceStatus.EndTimeInUTC = DateTime.UtcNow;

                    exisitngServiceStatus.lServiceStatusDescriptionId = (int)MP5Application.ServiceStatus.OK;

                    mpEntityContext.SaveChanges();
                }
            }
        }
        #endregion
    }
}
