/*
 * Supervises child processes and exposes the service to installers and remote clients.
 * ProcessManager sweeps caller-owned lists of processes and kills any that run past a time limit:
 * the application's own TimeOut in minutes, or the configured importer timeout. It records each
 * kill through ServiceStatusRepository and then drops exited processes from the list.
 * ProjectInstaller registers the service as LocalSystem with automatic start and starts it once
 * installation is committed. WCFServer is a single-instance WCF endpoint that reports the
 * service's queue, databases and state and is configured for net.tcp with larger message quotas.
 */
using RENBEBEX.BOL;
using RENBEBEX.BOL.EF_Repositories;
using RENBEBEX.MPService.Common;
using MPServiceCommon;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;
using ConfigFile = RENBEBEX.MPService.Common.ConfigFile;

namespace MonitorProService
{
    public static class ProcessManager
    {
        public static Logger Logger = new Logger();
        private static readonly ConfigFile ConfigFile = new ConfigFile();
        /// <summary>
        /// Held only while copying fileQueue, so the handle lookup runs on a snapshot rather than
        /// on the live list.
        /// </summary>
        private static readonly object _queueListLock = new object();

        /// <summary>
        /// Clean up the list of processes so I don't work with processes that are terminated.
        /// If the process has been running for longer than the configured period then kill it.
        /// </summary>
        public static void CleanApplicationProcessList(List<MP5Database> myDatabaseList, List<Process> pList)
        {
            // Any exception ends the whole sweep and is only logged, so processes not yet checked
            // wait for the next call.
            try
            {
                //Get the running applications...not inbuilt...
                foreach (Process p in pList)
                {
                    // Only live processes are matched against applications; exited ones are
                    // removed in the second loop.
                    if (!p.HasExited)
                    {
                        foreach (MP5Database mydb in myDatabaseList)
                        {
                            foreach (MP5Application app in mydb.ApplicationList)
                            {
                                // A process is tied to an application by comparing OS handles, and
                                // a TimeOut of 0 or less means that application is never killed.
                                if (app.TimeOut > 0 && app.InbuiltApp == MP5Application.eInbuiltApp.NOT_INBUILT && app.Status == MP5Application.eAppStatus.RUNNING && app.ProcessHandle == p.Handle)
                                {
                                    // For example, a process started at 10:00 with TimeOut 30 is
                                    // killed at 10:31 (31 > 30), but not at exactly 10:30, because
                                    // the comparison is strict.
                                    if ((DateTime.Now - p.StartTime).TotalMinutes > app.TimeOut)
                                    {
                                        p.Kill();
                                        ServiceStatusRepository serviceStatusRepo = new ServiceStatusRepository();
                                        serviceStatusRepo.UpdateServiceStatusKilled(app, mydb);
                                        // Measured after Kill, so the logged seconds can slightly
                                        // exceed TimeOut times 60.
                                        double timeTaken = (DateTime.Now - p.StartTime).TotalSeconds;
                                        Logger.Write(string.Format("{0} has been terminated after running for more than the defined maximum of {1} minutes. Database: '{2}'. TimeTaken={3} seconds", app.Name, app.TimeOut, mydb.DatabaseName, timeTaken), NLog.LogLevel.Warn);
                                    }
                                }
                            }
                        }
                    }
                }

                //clean up the list of processes
                foreach (Process p in pList.Where(p => p.HasExited).ToList())
                {
                    // The loop walks a ToList copy because removing from pList while enumerating
                    // it directly would throw; turning off EnableRaisingEvents stops further
                    // Exited notifications.
                    p.EnableRaisingEvents = false;
                    pList.Remove(p);
                }
            }
            catch (Exception ex)
            {
                Logger.Write(ex.Message + "- Location: CleanProcessList()", NLog.LogLevel.Error);
            }
        }

        public static void CleanImporterProcessList(List<Process> pList, List<ImportFile> fileQueue)
        {
            try
            {
                //Have to cover the case where the importer didnt close.
                foreach (Process p in pList)
                {
                    if (!p.HasExited)
                    {
                        // Every importer shares one limit read from the config file, unlike
                        // applications, which each carry their own TimeOut.
                        if ((DateTime.Now - p.StartTime).TotalMinutes > ConfigFile.ImporterTimeoutInMinutes)
                        {
                            ServiceStatusRepository serviceStatusRepo = new ServiceStatusRepository();
                            lock (_queueListLock)
                            {
                                var list = fileQueue.ToList();
                                // Finds the queued file launched by this process; if none matches,
                                // no status is written, but the process is still killed below.
                                ImportFile file = list.FirstOrDefault(x => x.ImporterHandle == p.Handle);
                                if (file != null)
                                {
                                    serviceStatusRepo.UpdateFileImporterServiceStatusKilled(file.Database);
                                }
                            }
                            // Kill happens outside the lock, after the status update, so the queue
                            // is not held during process termination.
                            p.Kill();
                            Logger.Write(string.Format("Importer has been terminated after running for more than the defined maximum of {0} minutes. Filename: '{1}'. TimeTaken={2} seconds", ConfigFile.ImporterTimeoutInMinutes, p.StartInfo.FileName, (DateTime.Now - p.StartTime).TotalSeconds), NLog.LogLevel.Warn);
                        }
                    }
                }

                //clean up the list of processes
                foreach (Process p in pList.Where(p => p.HasExited).ToList())
                {
                    p.EnableRaisingEvents = false;
                    pList.Remove(p);
                    // Disposed after removal, so the Process object must not be used again by
                    // whoever still holds a reference to it.
                    p.Dispose();
                }
            }
            catch (Exception ex)
            {
                Logger.Write("Error occurred in CleanProcessList(): " + ex, NLog.LogLevel.Error);
            }
        }

    }

    /// <summary>
    /// RunInstaller(true) lets installation tools discover this class and run its installers.
    /// </summary>
    [RunInstaller(true)]
    public class ProjectInstaller : System.Configuration.Install.Installer
    {
        public ProjectInstaller()
            : base()
        {
            //This call is required by the Designer.
            InitializeComponent();
        }

        //Installer overrides Dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        //Required by the Component Designer
        private System.ComponentModel.Container components;
        /// <summary>
        /// Added to Installers in InitializeComponent, which makes the install step configure the
        /// service's process account.
        /// </summary>
        internal System.ServiceProcess.ServiceProcessInstaller ServiceProcessInstaller1;
        internal System.ServiceProcess.ServiceInstaller ServiceInstaller1;
        
        //NOTE: The following procedure is required by the Component Designer
        //It can be modified using the Component Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.ServiceProcessInstaller1 = new System.ServiceProcess.ServiceProcessInstaller();
            this.ServiceInstaller1 = new System.ServiceProcess.ServiceInstaller();
            this.ServiceInstaller1.Committed += new System.Configuration.Install.InstallEventHandler(ServiceInstaller1_Committed);
            // 
            // ServiceProcessInstaller1
            // 
            this.ServiceProcessInstaller1.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
            this.ServiceProcessInstaller1.Password = null;
            this.ServiceProcessInstaller1.Username = null;
            // 
            // ServiceInstaller1
            // 
            this.ServiceInstaller1.DisplayName = "MonitorProService";
            this.ServiceInstaller1.ServiceName = "MonitorProService";
            this.ServiceInstaller1.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
            this.Installers.AddRange(new System.Configuration.Install.Installer[] {
            this.ServiceProcessInstaller1,
            this.ServiceInstaller1});
        }

        public void ServiceInstaller1_Committed(object sender, System.Configuration.Install.InstallEventArgs e)
        {
            // Starting the service on commit makes it run right after installation instead of at
            // the next boot; the name must match ServiceInstaller1.ServiceName.
            using (System.ServiceProcess.ServiceController serviceController = new System.ServiceProcess.ServiceController("MonitorProService"))
            {
                serviceController.Start();
            }
        }
    }

    /// <summary>
    /// InstanceContextMode.Single means one WCFServer object handles every client call, all sharing
    /// the single service reference passed to the constructor.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class WCFServer : IWCFServer
    {
        private RENBEBEX.MPService.MonitorProService service;

        public WCFServer(RENBEBEX.MPService.MonitorProService service)
        {
            this.service = service;
        }

        public List<ImportFile> FileQueue()
        {
            // FileImportManager can be null before the service has built it, so callers get an
            // empty list rather than an exception.
            if (service.FileImportManager == null)
                return new List<ImportFile>();

            return service.FileImportManager.FileQueue;
        }

        public List<MP5Database> Databases()
        {
            if (service.FileImportManager == null)
                return new List<MP5Database>();

            return service.FileImportManager.Databases;
        }

        public List<MP5Application> Applications(MP5Database myDB)
        {
            try
            {
                // A null myDB throws here; the exception is logged and null is returned, so
                // clients must handle a null result.
                return myDB.ApplicationList;
            }
            catch (Exception ex)
            {
                RENBEBEX.MPService.MonitorProService.Logger.Write(ex.Message + "- Location: Applications()", NLog.LogLevel.Error);
                return null;
            }
        }

        public void RunApplication(string appName, string dbName)
        {
            RENBEBEX.MPService.MonitorProService.RunApplication(appName, dbName);
        }

        public bool ServiceInitialised()
        {
            // Reads a static flag on the service class, so no instance state is involved.
            return RENBEBEX.MPService.MonitorProService.isInitialised;
        }

        public int GetCurrentProcessCount()
        {
            // Reports 0 while FileImportManager is not yet created, the same fallback the list
            // methods use.
            if (service.FileImportManager == null)
                return 0;

            return service.FileImportManager.GetCurrentProcessCount();
        }

        public string ServiceVersion()
        {
            // Reports the file version of the running service assembly, not of the calling client.
            return FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).FileVersion;
        }

        public string ConnectionFile()
        {
            return RENBEBEX.MPService.MonitorProService.ConfigFile.ConnectionFile;
        }

        public static void Configure(ServiceConfiguration config)
        {
            // Allows clients to fetch service metadata over HTTP GET.
            config.Description.Behaviors.Add(new ServiceMetadataBehavior { HttpGetEnabled = true });
            var tcpBinding = new NetTcpBinding();
            // The reader quotas are 262144 bytes (256 KiB) each and cap string, array and per-read
            // sizes within a message.
            tcpBinding.ReaderQuotas.MaxStringContentLength = 262144;
            tcpBinding.ReaderQuotas.MaxArrayLength = 262144;
            tcpBinding.ReaderQuotas.MaxBytesPerRead = 262144;
            tcpBinding.MaxReceivedMessageSize = 20000000;
            // MaxBufferSize is kept equal to MaxReceivedMessageSize (20000000 bytes), as buffered
            // transfer mode requires.
            tcpBinding.MaxBufferSize = 20000000;
            tcpBinding.MaxBufferPoolSize = 20000000;
            config.EnableProtocol(tcpBinding);
        }
    }
}
