/*
 * Keeps per-application run status in each data database: a tblServiceStatus row, looked up by
 * application name, linked to a tblApplicationIntervalSettings row with max instances, interval
 * and timeout. Methods given an MP5Database build a DataDBContext from its server, name and
 * credentials and skip gateway databases; the in-built methods take a gateway database or
 * connection strings, list its data databases through usp_Database_Load and repeat the change on
 * each. The init methods create or refresh rows; the start, end, killed and file-count methods
 * change only rows that already exist, so init must run first for them to have effect.
 * FileImporter uses a fixed name, with QueuedWorkLength as a file counter.
 */
using RENBEBEX.DAL;
using RENBEBEX.DAL.Gateway;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Diagnostics;
using System.Linq;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class ServiceStatusRepository
    {
        /// <summary>
        /// Upserts status rows for every application of every usable database; databases marked as
        /// gateway or with login issues are skipped without opening a connection.
        /// </summary>
        public void InitialiseServiceStatus(List<MP5Database> databaseList)
        {
            foreach (var database in databaseList)
            {
                var sName = database.ServerName;
                var dName = database.DatabaseName;

                if (database.IsGatewayDatabase || database.LoginIssues)
                {
                    continue;
                }
                // One context per database, disposed before the next is opened; nothing is caught
                // here, so a failure on one database stops the remaining ones.
                using (var db = new DataDBContext(ConnectionUtilities.BuildDataDBConnectionStringForEntityFramework(sName, dName, database.WinAuth, database.UserName, database.Password),0))
                {
                    foreach (var application in database.ApplicationList)
                    {
                        // SingleOrDefault throws if more than one row carries the same application
                        // name, so the table must hold at most one row per name.
                        var existingServiceStatus = db.tblServiceStatus.SingleOrDefault(ss => ss.ApplicationName == application.Name);
                        if (existingServiceStatus != null)
                        {
                            var appIntervalSetting = db.tblApplicationIntervalSettings.SingleOrDefault(ais => ais.lApplicationIntervalSettingId == existingServiceStatus.lApplicationIntervalSettingId);
                            // With a status row but no matching interval-settings row, nothing is
                            // updated and the save below writes nothing.
                            if (appIntervalSetting != null)
                            {
                                appIntervalSetting.lMaxInstances = application.MaxProcesses;
                                appIntervalSetting.IntervalInMinutes = application.Interval;
                                appIntervalSetting.TimeoutInMinutes = application.TimeOut;
                                existingServiceStatus.ApplicationName = application.Name;
                                // Both times are set to now, so a freshly initialised row shows a
                                // zero-length run with an empty queue.
                                existingServiceStatus.StartTimeInUTC = DateTime.UtcNow;
                                existingServiceStatus.EndTimeInUTC = DateTime.UtcNow;
                                existingServiceStatus.QueuedWorkLength = 0;
                                existingServiceStatus.lServiceStatusDescriptionId = 0;
                                db.SaveChanges();
                            }

                        }
                        else
                        {
                            var newIntervalSettings = new tblApplicationIntervalSetting
                            {
                                lMaxInstances = application.MaxProcesses,
                                IntervalInMinutes = application.Interval,
                                TimeoutInMinutes = application.TimeOut
                            };

                            // The settings row is saved on its own first so the key the database
                            // assigns is on newIntervalSettings when it is copied into the status
                            // row.
                            db.tblApplicationIntervalSettings.Add(newIntervalSettings);

                            if (db.SaveChanges() > 0)
                            {
                                var newServiceStatus = new tblServiceStatu()
                                {
                                    ApplicationName = application.Name,
                                    StartTimeInUTC = DateTime.UtcNow,
                                    EndTimeInUTC = DateTime.UtcNow,
                                    QueuedWorkLength = 0,
                                    lServiceStatusDescriptionId = 0,
                                    lApplicationIntervalSettingId = newIntervalSettings.lApplicationIntervalSettingId
                                };
                                db.tblServiceStatus.Add(newServiceStatus);
                            }
                        }
                        // Writes the new status row added above; after the update path nothing is
                        // left pending.
                        db.SaveChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Updates the ServiceStatus for a given database and application
        /// </summary>
        /// <param name="application"></param>
        /// <param name="database"></param>
        public void UpdateServiceStatus(MP5Application application, MP5Database database)
        {
            // Gateway databases and those with login issues are skipped; otherwise only an
            // existing row changes, getting a new start time and a null end time that the end and
            // killed methods later fill in.
            if (database.IsGatewayDatabase || database.LoginIssues)
            {
                return;
            }
            using (var db = new DataDBContext(ConnectionUtilities.BuildDataDBConnectionStringForEntityFramework(database.ServerName, database.DatabaseName, database.WinAuth, database.UserName, database.Password),0))
            {
                var existingServiceStatus = db.tblServiceStatus.SingleOrDefault(ss => ss.ApplicationName == application.Name);

                if (existingServiceStatus != null)
                {
                    existingServiceStatus.StartTimeInUTC = DateTime.UtcNow;
                    existingServiceStatus.EndTimeInUTC = null;
                    db.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Updates database end time
        /// </summary>
        /// <param name="application"></param>
        public void UpdateServiceStatusEnd(MP5Application application, MP5Database database, Process process)
        {
            // Only gateway databases are skipped here; LoginIssues is not checked, so a connection
            // is attempted for such databases too.
            if (database.IsGatewayDatabase)
            {
                return;
            }
            using (var db = new DataDBContext(ConnectionUtilities.BuildDataDBConnectionStringForEntityFramework(database.ServerName, database.DatabaseName, database.WinAuth, database.UserName, database.Password),0))
            {
                var existingServiceStatus = db.tblServiceStatus.SingleOrDefault(ss => ss.ApplicationName == application.Name);

                if (existingServiceStatus != null)
                {
                    // Process.ExitTime throws if the process has not exited, so this must be
                    // called after it ends; run time comes from the process's own start and exit
                    // times, not from the stored start time.
                    var appRunTime = process.ExitTime.Subtract(process.StartTime);

                    var appRuntimeInMinutes = appRunTime.TotalMinutes;
                    // Example with Interval 10 and TimeOut 30: a 5-minute run sets id 0, a
                    // 15-minute run sets id 1, and a run of exactly 10 minutes or of 30 or more
                    // keeps the id already stored; the end time is set either way.
                    if (appRuntimeInMinutes < application.Interval)
                    {
                        existingServiceStatus.lServiceStatusDescriptionId = 0;
                    }
                    else if (appRuntimeInMinutes > application.Interval && appRuntimeInMinutes < application.TimeOut)
                    {
                        existingServiceStatus.lServiceStatusDescriptionId = 1;
                    }
                    existingServiceStatus.EndTimeInUTC = DateTime.UtcNow;
                    db.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Records a run stopped from outside: the start time is taken from the application's
        /// LastRun, the end time becomes now and the description id becomes 2; only gateway
        /// databases are skipped.
        /// </summary>
        public void UpdateServiceStatusKilled(MP5Application application, MP5Database database)
        {
            if (database.IsGatewayDatabase)
            {
                return;
            }
            using (var db = new DataDBContext(ConnectionUtilities.BuildDataDBConnectionStringForEntityFramework(database.ServerName, database.DatabaseName, database.WinAuth, database.UserName, database.Password),0))
            {
                var existingServiceStatus = db.tblServiceStatus.SingleOrDefault(ss => ss.ApplicationName == application.Name);

                if (existingServiceStatus != null)
                {
                    // ToUniversalTime treats a LastRun of unspecified kind as local time.
                    existingServiceStatus.StartTimeInUTC = application.LastRun.ToUniversalTime();
                    existingServiceStatus.EndTimeInUTC = DateTime.UtcNow;
                    existingServiceStatus.lServiceStatusDescriptionId = 2;
                    db.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Refreshes this application's status and interval settings in every data database the
        /// gateway lists; a database that is not a gateway returns at once.
        /// </summary>
        public void InBuiltProcessorInit(MP5Application application, MP5Database gatewayDatabase)
        {
            if (!gatewayDatabase.IsGatewayDatabase)
            {
                return;
            }

            using (var gatewayDB = new GatewayContext(gatewayDatabase.DatabaseCS))
            {
                var databases = gatewayDB.usp_Database_Load().ToList();
                foreach (var database in databases)
                {
                    using (var contextFactory = new DataDBContext(ConnectionUtilities.BuildDataDBConnectionStringForEntityFramework(database.ServerName, database.DatabaseName, database.IsWinAuth, database.Username, database.Password),database.ID))
                    {
                        try
                        {
                            // Only EntityException is caught, so a database without the status
                            // tables is passed over, while other errors, such as duplicate name
                            // rows making SingleOrDefault throw, stop the loop.
                            UpdateServiceStatus(contextFactory, application);
                        }
                        catch (System.Data.Entity.Core.EntityException)
                        {
                            //structure doesn't exist...do nothing.
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same upsert as the inner loop of InitialiseServiceStatus but on a context the caller
        /// owns and disposes: with a row, the linked settings are updated and the row reset;
        /// without one, new settings are saved first and a new status row is linked to their key.
        /// </summary>
        private static void UpdateServiceStatus(DataDBContext db, MP5Application application)
        {
            var existingServiceStatus = db.tblServiceStatus.SingleOrDefault(ss => ss.ApplicationName == application.Name);

            if (existingServiceStatus != null)
            {
                var appIntervalSetting = db.tblApplicationIntervalSettings
                        .SingleOrDefault(ais => ais.lApplicationIntervalSettingId == existingServiceStatus.lApplicationIntervalSettingId);
                if (appIntervalSetting != null)
                {
                    appIntervalSetting.lMaxInstances = application.MaxProcesses;
                    appIntervalSetting.IntervalInMinutes = application.Interval;
                    appIntervalSetting.TimeoutInMinutes = application.TimeOut;
                    existingServiceStatus.ApplicationName = application.Name;
                    existingServiceStatus.StartTimeInUTC = DateTime.UtcNow;
                    existingServiceStatus.EndTimeInUTC = DateTime.UtcNow;
                    existingServiceStatus.QueuedWorkLength = 0;
                    existingServiceStatus.lServiceStatusDescriptionId = 0;
                    db.SaveChanges();
                }
            }
            else
            {
                var newIntervalSettings = new tblApplicationIntervalSetting
                {
                    lMaxInstances = application.MaxProcesses,
                    IntervalInMinutes = application.Interval,
                    TimeoutInMinutes = application.TimeOut
                };

                db.tblApplicationIntervalSettings.Add(newIntervalSettings);

                if (db.SaveChanges() > 0)
                {
                    var newServiceStatus = new tblServiceStatu()
                    {
                        ApplicationName = application.Name,
                        StartTimeInUTC = DateTime.UtcNow,
                        EndTimeInUTC = DateTime.UtcNow,
                        QueuedWorkLength = 0,
                        lServiceStatusDescriptionId = 0,
                        lApplicationIntervalSettingId = newIntervalSettings.lApplicationIntervalSettingId
                    };

                    db.tblServiceStatus.Add(newServiceStatus);
                }
            }
            // Saves the new status row from the insert path; after the update path nothing is
            // pending.
            db.SaveChanges();
        }

        /// <summary>
        /// Records the end of an in-built run in every data database the gateway lists; nothing
        /// happens unless the given database is a gateway without login issues.
        /// </summary>
        public void UpdateServiceStatusInbuiltEnd(MP5Application application, Stopwatch stopWatch, MP5Database db)
        {
            if(db.IsGatewayDatabase && !db.LoginIssues)
            {
                using (var gatewayDB = new GatewayContext(db.DatabaseCS))
                {
                    var databaseList = gatewayDB.usp_Database_Load().ToList();
                    foreach (var database in databaseList)
                    {
                        try
                        {
                            // The context is created inside the try, so an EntityException from
                            // any step on one database is skipped and the loop goes on to the
                            // next.
                            using (var dbContext = new DataDBContext(ConnectionUtilities.BuildDataDBConnectionStringForEntityFramework(database.ServerName, database.DatabaseName, database.IsWinAuth, database.Username, database.Password),database.ID))
                            {
                                var existingServiceStatus = dbContext.tblServiceStatus.SingleOrDefault(ss => ss.ApplicationName == application.Name);

                                if (existingServiceStatus != null)
                                {
                                    // The start time comes from LastRun converted to UTC rather
                                    // than from the stored row.
                                    existingServiceStatus.StartTimeInUTC = application.LastRun.ToUniversalTime();
                                    existingServiceStatus.EndTimeInUTC = DateTime.UtcNow;
                                    // Unlike the process-based end method there is no timeout
                                    // band: with Interval 5, 7.5 elapsed minutes give id 1 and
                                    // exactly 5 give id 0.
                                    if (stopWatch.Elapsed.TotalMinutes > application.Interval)
                                    {
                                        existingServiceStatus.lServiceStatusDescriptionId = 1;
                                    }
                                    else
                                    {
                                        existingServiceStatus.lServiceStatusDescriptionId = 0;
                                    }
                                    dbContext.SaveChanges();
                                }
                            }
                        }
                        catch (System.Data.Entity.Core.EntityException)
                        {
                            //structure doesn't exist...do nothing.
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Marks the application as started in every data database behind each gateway connection
        /// string, clearing the end time and resetting the description id to 0.
        /// </summary>
        public void UpdateServiceStatusInbuiltStart(string applicationName, List<string> gatewayConnectionStrings)
        {
            foreach (var gatewayDatabase in gatewayConnectionStrings)
            {
                using (var gatewayDB = new GatewayContext(gatewayDatabase))
                {
                    if (gatewayDB != null)
                    {
                        var databaseList = gatewayDB.usp_Database_Load().ToList();
                        foreach (var database in databaseList)
                        {
                            // A database whose context throws EntityException is passed over so
                            // the others are still updated.
                            try
                            {
                                using (var dbContext = new DataDBContext(ConnectionUtilities.BuildDataDBConnectionStringForEntityFramework(database.ServerName, database.DatabaseName, database.IsWinAuth, database.Username, database.Password),database.ID))
                                {
                                    var existingServiceStatus = dbContext.tblServiceStatus.SingleOrDefault(ss => ss.ApplicationName == applicationName);

                                    if (existingServiceStatus != null)
                                    {
                                        existingServiceStatus.StartTimeInUTC = DateTime.UtcNow;
                                        existingServiceStatus.EndTimeInUTC = null;
                                        existingServiceStatus.lServiceStatusDescriptionId = 0;
                                        dbContext.SaveChanges();
                                    }
                                }
                            }
                            catch (System.Data.Entity.Core.EntityException)
                            {
                                //structure doesn't exist...do nothing.
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates or refreshes the FileImporter status row and its settings in each usable
        /// database from the given limits, following the same steps as InitialiseServiceStatus.
        /// </summary>
        public void InitFileImporter(List<MP5Database> databaseList, int maxImporters, int importerRecheckInMinutes, double importerTimeoutInMinutes)
        {
            foreach (var database in databaseList)
            {
                var sName = database.ServerName;
                var dName = database.DatabaseName;

                if (database.IsGatewayDatabase || database.LoginIssues)
                {
                    continue;
                }
                using (var db = new DataDBContext(ConnectionUtilities.BuildDataDBConnectionStringForEntityFramework(sName, dName, database.WinAuth, database.UserName, database.Password),0))
                {
                    var existingServiceStatus = db.tblServiceStatus.SingleOrDefault(ss => ss.ApplicationName == "FileImporter");
                    if (existingServiceStatus != null)
                    {
                        var appIntervalSetting = db.tblApplicationIntervalSettings
                            .SingleOrDefault(ais => ais.lApplicationIntervalSettingId == existingServiceStatus.lApplicationIntervalSettingId);
                        if (appIntervalSetting != null)
                        {
                            appIntervalSetting.lMaxInstances = maxImporters;
                            appIntervalSetting.IntervalInMinutes = importerRecheckInMinutes;
                            // Convert.ToInt32 rounds to the nearest whole minute with ties to
                            // even: 7.6 gives 8, 2.5 gives 2 and 3.5 gives 4; a value outside the
                            // int range throws OverflowException.
                            appIntervalSetting.TimeoutInMinutes = Convert.ToInt32(importerTimeoutInMinutes);
                            existingServiceStatus.StartTimeInUTC = DateTime.UtcNow;
                            existingServiceStatus.EndTimeInUTC = DateTime.UtcNow;
                            existingServiceStatus.QueuedWorkLength = 0;
                            existingServiceStatus.lServiceStatusDescriptionId = 0;
                            db.SaveChanges();
                        }
                    }
                    else
                    {
                        var newIntervalSettings = new tblApplicationIntervalSetting
                        {
                            lMaxInstances = maxImporters,
                            IntervalInMinutes = importerRecheckInMinutes,
                            TimeoutInMinutes = Convert.ToInt32(importerTimeoutInMinutes)
                        };

                        db.tblApplicationIntervalSettings.Add(newIntervalSettings);

                        // As in the other init paths, the settings row is saved first so its
                        // assigned key can be linked from the new status row.
                        if (db.SaveChanges() > 0)
                        {
                            var newServiceStatus = new tblServiceStatu()
                            {
                                ApplicationName = "FileImporter",
                                StartTimeInUTC = DateTime.UtcNow,
                                EndTimeInUTC = DateTime.UtcNow,
                                QueuedWorkLength = 0,
                                lServiceStatusDescriptionId = 0,
                                lApplicationIntervalSettingId = newIntervalSettings.lApplicationIntervalSettingId
                            };

                            db.tblServiceStatus.Add(newServiceStatus);
                        }
                    }
                    db.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Counts one FileImporter file as killed: the queue shrinks by one but not below 0, and
        /// the description id becomes 2.
        /// </summary>
        public void UpdateFileImporterServiceStatusKilled(MP5Database database)
        {
            if (database.IsGatewayDatabase)
            {
                return;
            }
            using (var db = new DataDBContext(ConnectionUtilities.BuildDataDBConnectionStringForEntityFramework(database.ServerName, database.DatabaseName, database.WinAuth, database.UserName, database.Password),0))
            {
                var existingServiceStatus = db.tblServiceStatus.SingleOrDefault(ss => ss.ApplicationName == "FileImporter");

                if (existingServiceStatus != null)
                {
                    // Example: a queue of 3 becomes 2 and the end time stays as it is; a queue of
                    // 1 or 0 becomes 0 and the end time is set to now.
                    var currentQueueLength = existingServiceStatus.QueuedWorkLength - 1;
                    existingServiceStatus.QueuedWorkLength = currentQueueLength < 0 ? 0 : currentQueueLength;
                    if (currentQueueLength <= 0)
                    {
                        existingServiceStatus.EndTimeInUTC = DateTime.UtcNow;
                    }
                    existingServiceStatus.lServiceStatusDescriptionId = 2;
                    db.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Adds one file to the FileImporter queue; when the row has an end time, a new run starts
        /// now with the end time cleared, so the start time marks the first file after an idle
        /// spell.
        /// </summary>
        public void UpdateFileImporterServiceStatusIncrementFileCount(MP5Database database)
        {
            if (database.IsGatewayDatabase)
            {
                return;
            }
            using (var db = new DataDBContext(ConnectionUtilities.BuildDataDBConnectionStringForEntityFramework(database.ServerName, database.DatabaseName, database.WinAuth, database.UserName, database.Password),0))
            {
                var existingServiceStatus = db.tblServiceStatus.SingleOrDefault(ss => ss.ApplicationName == "FileImporter");

                if (existingServiceStatus != null)
                {
                    existingServiceStatus.QueuedWorkLength = existingServiceStatus.QueuedWorkLength + 1;
                    if (existingServiceStatus.EndTimeInUTC != null)
                    {
                        existingServiceStatus.EndTimeInUTC = null;
                        existingServiceStatus.StartTimeInUTC = DateTime.UtcNow;
                    }
                    existingServiceStatus.lServiceStatusDescriptionId = 0;

                    db.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Removes one finished file from the queue with the same floor at 0 and end-time rule as
        /// the killed method, but resets the description id to 0 instead of 2.
        /// </summary>
        public void UpdateFileImporterServiceStatusDecrementFileCount(MP5Database database)
        {
            if (database.IsGatewayDatabase)
            {
                return;
            }
            using (var db = new DataDBContext(ConnectionUtilities.BuildDataDBConnectionStringForEntityFramework(database.ServerName, database.DatabaseName, database.WinAuth, database.UserName, database.Password),0))
            {
                var existingServiceStatus = db.tblServiceStatus.SingleOrDefault(ss => ss.ApplicationName == "FileImporter");

                if (existingServiceStatus != null)
                {
                    var currentQueueLength = existingServiceStatus.QueuedWorkLength - 1;
                    existingServiceStatus.QueuedWorkLength = currentQueueLength < 0 ? 0 : currentQueueLength;
                    if (currentQueueLength <= 0)
                    {
                        existingServiceStatus.EndTimeInUTC = DateTime.UtcNow;
                    }
                    existingServiceStatus.lServiceStatusDescriptionId = 0;
                    db.SaveChanges();
                }
            }
        }


    }
}
