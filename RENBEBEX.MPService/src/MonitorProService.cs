/*
 * Runs as a Windows service, or as a console program when started from a desktop session, that
 * hosts a WCF endpoint and connects to SQL Server databases taken from a connection file or from
 * configured gateway settings. On timers it launches external programs, or an in-process email
 * processor, against each reachable database. Startup is staged: OnStart opens the WCF host and
 * arms a one-second delay timer. That timer's handler reloads settings, builds the shared static
 * database list and the file import manager, and retries every five seconds while databases are
 * listed but none connect. Static lists and a lock-guarded thread dictionary are shared between
 * the timer handlers, worker threads and process-exit callbacks.
 */
namespace RENBEBEX.MPService;

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Abstractions;
using System.Linq;
using System.ServiceModel;
using System.ServiceProcess;
using System.Threading;
using System.Timers;
using BOL;
using BOL.EF_Repositories;
using RENBEBEX.BOL.Interfaces;
using RENBEBEX.BOL.Services;
using RENBEBEX.BOL.Services.Security;
using MPServiceCommon;
using Ninject;
using MPService.ApplicationProcesses.EmailProcess;
using MPService.ApplicationProcesses.ScheduledImport;
using MPService.Infrastructure;
using Exception = System.Exception;
using File = System.IO.File;
using Path = System.IO.Path;
using Timer = System.Timers.Timer;

public class MonitorProService : ServiceBase
{
    /// <summary>
    /// Shared static logger; the static methods running on worker and process-exit threads write
    /// through it as well as the instance methods.
    /// </summary>
    public static Common.Logger Logger = new ();
    /// <summary>
    /// Replaced with a fresh instance by StartService, ServiceInitialise and ReloadSettings, so
    /// reads see the settings as of the last reload; SearchForDefaultConnectionFile also writes a
    /// found path back and saves it.
    /// </summary>
    public static Common.ConfigFile ConfigFile;
    /// <summary>
    /// Emptied by SetupFromGatewayDatabases, and by SetupDatabasesFromConnectionFile when the file
    /// lists any connection, then filled by SetupDatabaseObjects; read by the timer handlers,
    /// RunApplication, InbuiltAppThreadEnd and AppProcessEnd. Each entry carries its own
    /// application list.
    /// </summary>
    public static List<MP5Database> myDatabaseList = new ();
    public static bool EnterpriseMode;
    /// <summary>
    /// Processes started by RunApplication; a tracked process with the same file name and arguments
    /// stops another start. ReloadSettings replaces it with an empty list.
    /// </summary>
    public static List<Process> myAppProcessList = new ();
    /// <summary>
    /// Maps the inbuilt app name joined with a gateway connection string to the thread running the
    /// email processor for it; a key with a null value reserves the slot before the thread exists.
    /// Every access locks the dictionary itself because timer threads and worker threads both touch
    /// it.
    /// </summary>
    public static Dictionary<string, Thread> threadDictionary = new ();

    /// <summary>
    /// Count of failed initialisation attempts; it sets the dots in the retry message and the
    /// switch from warning to error logging.
    /// </summary>
    private int RetryCount;
    /// <summary>
    /// Connection entries replaced by SetupDatabasesFromConnectionFile or by the first gateway in
    /// ConnectToGatewayDatabase, extended by AddGateway for later gateways, then read by
    /// SetupDatabaseObjects and handed to the file import manager.
    /// </summary>
    private static Common.ConnectionFile myConnections;
    /// <summary>
    /// Set to true by ServiceInitialise once an attempt completes without an exception, whether or
    /// not any database connected.
    /// </summary>
    public static bool isInitialised;
    /// <summary>
    /// WCF host opened in StartService and disposed in Dispose.
    /// </summary>
    public ServiceHost serviceHost;
    /// <summary>
    /// Fires ReportFileCleanupService.CleanupOldReportFiles; enabled only when report file cleanup
    /// is switched on in the config.
    /// </summary>
    private Timer _reportFileCleanupTimer;
    /// <summary>
    /// Fires ProcessScheduledImporters once a minute; the handler switches it off while it runs.
    /// </summary>
    private Timer _scheduledImporterTimer;
    private ReportFileCleanupService _reportFileCleanupService;

    /// <summary>
    /// Only the designer timers are built here; no settings or databases are loaded until
    /// StartService.
    /// </summary>
    public MonitorProService()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Created anew by each ServiceInitialise call and null before the first one, which is why the
    /// settings code reaches it through the null-conditional operator.
    /// </summary>
    public FileImportManager FileImportManager { get; set; }

    /// <summary>
    /// Dependency injection is set up before OnStart because SetupReportFileCleanupTimer resolves
    /// IFileSystem from the service locator. In a desktop session it calls OnStart and OnStop
    /// directly around a keypress; otherwise ServiceBase.Run hands the service to the service
    /// control manager and blocks until it stops. The using declaration disposes the service, and
    /// with it the WCF host and timers, when Main returns.
    /// </summary>
    public static void Main(string[] args)
    {
        using MonitorProService service = new ();
        SetupDependencyInjection();

        if (Environment.UserInteractive)
        {
            service.OnStart(args);
            Console.WriteLine("Press any key to stop program");
            Console.Read();
            service.OnStop();
        }
        else
        {
            ServiceBase.Run(service);
        }
    }

    private static void SetupDependencyInjection()
    {
        // Builds one Ninject kernel from the binding and AutoMapper modules and publishes it as
        // the process-wide locator read through ServiceLocator.Current in this class.
        var kernel = new StandardKernel(new NinjectBindingModule(), new AutoMapperModule());
        ServiceLocator.SetServiceLocator(new NinjectServiceLocator(kernel));
    }

    protected override void OnStart(string[] args)
    {
        // StartService returns once the WCF host is open and the delay timer is armed, so the
        // service control manager is not kept waiting on database connections.
        this.StartService();
    }

    public void StartService()
    {
        Logger.Write("=========================================", null);
        Logger.Write("Starting up Monitor Pro Service...", null);
        // Read first because the TCP port here and the report cleanup values below come from it.
        ConfigFile = new Common.ConfigFile();

        var restURI = $"net.tcp://localhost:{ConfigFile.TcpPort}/mps";
        var baseAddress = new Uri(restURI);
        Logger.Write("Setting up WCF service at " + restURI, NLog.LogLevel.Trace);

        // A second base address uses HTTP on fixed port 8181, which does not come from the config.
        var baseAddresses = new List<Uri> { new (restURI), new ("http://localhost:8181/mps/") };

        // The WCF server is given this service object, and ServiceHost is built around that single
        // instance rather than a service type.
        var serviceInstance = new WCFServer(this);

        this.serviceHost = new ServiceHost(serviceInstance, baseAddresses.ToArray());

        // Open throws if an address cannot be used, for example when the port is taken;
        // StartService does not catch it, so the start sequence ends before any timer is created.
        this.serviceHost.Open();
        Logger.Write(
            $"The WCF server Is ready at {baseAddress}.",
            NLog.LogLevel.Trace);

        //Start the Service
        this.StartDelay = new Timer();
        // These fresh timers replace the StartDelay and ApplicationProcessMonitor created by
        // InitializeComponent; only the handlers attached here are on the timers that get enabled.
        this.StartDelay.Elapsed += this.StartDelay_Elapsed;
        this.ApplicationProcessMonitor = new Timer();
        this.ApplicationProcessMonitor.Elapsed += this.ApplicationProcessMonitor_Elapsed;
        // The cleanup and scheduled importer timers start independently of database
        // initialisation, so the scheduled importer can tick while myDatabaseList is still empty.
        this.SetupReportFileCleanupTimer();
        this.SetupScheduledImporterTimer();

        ((System.ComponentModel.ISupportInitialize)(this.StartDelay)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ApplicationProcessMonitor)).BeginInit();
        // StartDelay fires one second after start; ApplicationProcessMonitor fires every six
        // seconds once ServiceInitialise enables it.
        this.StartDelay.Interval = 1000;
        this.ApplicationProcessMonitor.Interval = 6000;

        ((System.ComponentModel.ISupportInitialize)(this.StartDelay)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ApplicationProcessMonitor)).EndInit();

        // Only the delay timer is switched on here; its handler performs the database setup on a
        // thread-pool thread.
        this.StartDelay.Enabled = true;
    }

    private void SetupScheduledImporterTimer()
    {
        this._scheduledImporterTimer = new Timer();
        this._scheduledImporterTimer.Elapsed += this.ProcessScheduledImporters;
        this._scheduledImporterTimer.BeginInit();
        // 60 × 1000 = 60,000 ms, one run a minute.
        this._scheduledImporterTimer.Interval = 60 * 1000;
        this._scheduledImporterTimer.EndInit();

        this._scheduledImporterTimer.Enabled = true;
    }

    private void SetupReportFileCleanupTimer()
    {
        // Report files are looked for in the directory named by the Temp environment variable.
        var directoryPath = Environment.GetEnvironmentVariable("Temp");
        IFileSystem fileSystem = ServiceLocator.Current.Create<IFileSystem>();
        this._reportFileCleanupService = new ReportFileCleanupService(fileSystem, directoryPath);

        this._reportFileCleanupTimer = new Timer();
        this._reportFileCleanupTimer.Elapsed += this._reportFileCleanupService.CleanupOldReportFiles;
        ((System.ComponentModel.ISupportInitialize)this._reportFileCleanupTimer).BeginInit();
        // Example: a configured 30 minutes gives 30 × 60 × 1000 = 1,800,000 ms. The interval is
        // set even when cleanup is disabled, and a zero or negative value makes the Interval
        // setter throw.
        this._reportFileCleanupTimer.Interval = ConfigFile.ReportFileCleanupIntervalInMinutes * 60 * 1000;
        ((System.ComponentModel.ISupportInitialize)this._reportFileCleanupTimer).EndInit();

        // When cleanup is disabled the timer exists but is never enabled, so it never fires.
        if (ConfigFile.EnableReportFileCleanup)
        {
            Logger.Write(
                $"Remove old Crystal Report files is enabled and set to run every {ConfigFile.ReportFileCleanupIntervalInMinutes} minutes.",
                null);
            this._reportFileCleanupTimer.Enabled = true;
        }
        else
        {
            Logger.Write("Remove old Crystal Report files is disabled", null);
        }
    }

    /// <summary>
    /// Delay timer handler and the retry loop of startup: each attempt runs ServiceInitialise, and
    /// on failure with at least one database listed it re-arms itself with a five-second interval.
    /// When no databases were set up at all it does not re-arm.
    /// </summary>
    public void StartDelay_Elapsed(object sender, ElapsedEventArgs e)
    {
        // Disabled first because System.Timers.Timer repeats by default and an attempt can outlast
        // the interval.
        this.StartDelay.Enabled = false;
        if (this.RetryCount == 0)
        {
            Logger.Write("Service Initialising", null);
        }
        else
        {
            // Example: on the third retry the message ends with three dots.
            Logger.Write("Service attempting to initialise" + new string('.', this.RetryCount), null);
        }

        if (this.ServiceInitialise())
        {
            this.StartDelay.Enabled = false;
            Logger.Write("Service successfully initialised", null);
        }
        else
        {
            // A retry happens only when databases were found but could not be reached; with an
            // empty list the timer stays off.
            if (myDatabaseList.Count > 0)
            {
                this.RetryCount++;

                Logger.Write(
                    "Unable to connect to databases, retry attempt " + this.RetryCount,
                    this.RetryCount < 5 ? NLog.LogLevel.Warn : NLog.LogLevel.Error);
                this.StartDelay.Enabled = true;
                // Later attempts wait five seconds instead of one.
                this.StartDelay.Interval = 5000;
            }
        }
    }

    /// <summary>
    /// Returns true only when at least one database in the rebuilt list connected. It returns false
    /// when none did or when an exception was thrown, and StartDelay_Elapsed may then retry.
    /// </summary>
    private bool ServiceInitialise()
    {
        Logger.Write("ServiceInitialise started", NLog.LogLevel.Trace);
        this.StartDelay.Enabled = false;
        try
        {
            // A fresh read so config changes made since StartService take effect.
            ConfigFile = new Common.ConfigFile();
            // Enabled before ReloadSettings so that a debug-mode config can switch it back off
            // there.
            this.ApplicationProcessMonitor.Enabled = true;
            this.ReloadSettings();

            // The import manager gets the shared connections and database list that ReloadSettings
            // just built, plus its own freshly read config.
            this.FileImportManager = new FileImportManager(myConnections, myDatabaseList, new Common.ConfigFile());

            this.FileImportManager.InitialiseServiceStatus();

            // The importer intervals are set only when databases exist; the timers belong to the
            // manager built just above.
            if (myDatabaseList.Count > 0)
            {
                this.SetImporterRecheckTime();
                this.SetImporterCleanupIntervalTime();

                // The static shutdown flag is cleared here and set by OnStop, so starting again
                // after a stop re-enables importing.
                FileImportManager._shutdownRequested = false;

                // One reachable database is enough for success; databases flagged with LoginIssues
                // stay in the list but carry no applications.
                if (myDatabaseList.Any(db => !db.LoginIssues))
                {
                    isInitialised = true;

                    // An explicit recheck is needed because the manager did not exist yet during
                    // the first ReloadSettings call, so the null-conditional recheck there did
                    // nothing.
                    this.FileImportManager.RecheckImporters();
                    ServiceStatusRepository serviceStatusRepository = new ServiceStatusRepository();
                    serviceStatusRepository.InitialiseServiceStatus(myDatabaseList);

                    return true;
                }
            }

            // Reached when the list is empty or every database failed to log in; initialisation is
            // marked done, but false lets StartDelay_Elapsed decide whether to retry.
            isInitialised = true;

            return false;
        }
        catch (Exception Ex)
        {
            Logger.Write("Error in OnStart(): " + Ex, NLog.LogLevel.Error);
            return false;
        }
    }

    private void SetImporterCleanupIntervalTime()
    {
        int importerCleanupIntervalInMinutes = ConfigFile.ImporterCleanupIntervalInMinutes;
        // Example: 15 minutes becomes 900,000 ms. The int product overflows above 35,791 minutes,
        // and a zero or negative result makes the Interval setter throw, which ServiceInitialise
        // catches and logs.
        int cleanupTimeInMilliseconds = importerCleanupIntervalInMinutes * 60 * 1000;

        this.FileImportManager._importerCleanupTimer.Interval = cleanupTimeInMilliseconds;

        Logger.Write(
            $"Importer cleanup interval set to {ConfigFile.ImporterCleanupIntervalInMinutes} minutes",
            null);
    }

    private void SetImporterRecheckTime()
    {
        int recheckTimeInMinutes = ConfigFile.ImporterRecheckInMinutes;
        // Example: 5 minutes gives 300,000 ms for the manager's importer check timer; a zero
        // result throws in the same way as the cleanup interval.
        int recheckTimeInMilliseconds = recheckTimeInMinutes * 60 * 1000;

        this.FileImportManager._importerCheck.Interval = recheckTimeInMilliseconds;

        Logger.Write($"Importer recheck set to {ConfigFile.ImporterRecheckInMinutes} minutes", null);
    }

    /// <summary>
    /// Stops the two timers created in StartService and sets the import manager's static shutdown
    /// flag; the WCF host is released later by Dispose.
    /// </summary>
    protected override void OnStop()
    {
        Logger.Write("Service shutting down.", null);
        this._reportFileCleanupTimer.Stop();
        this._scheduledImporterTimer.Stop();
        FileImportManager._shutdownRequested = true;
    }

    /// <summary>
    /// Custom commands sent through the service control manager run one step on demand: 201
    /// processes the file queue, 202 runs due applications, 203 rechecks importers and 204 runs
    /// importer cleanup. Any other number throws NotImplementedException with the number as its
    /// message. The catch turns that, like any failure of a step, into an error log entry.
    /// </summary>
    protected override void OnCustomCommand(int command)
    {
        try
        {
            base.OnCustomCommand(command);
            switch (command)
            {
                case 201:
                    this.FileImportManager.ProcessFileQueue();
                    break;
                case 202:
                    this.ProcessApplications();
                    break;
                case 203:
                    this.FileImportManager.RecheckImporters();
                    break;
                case 204:
                    this.FileImportManager.ImporterCleanup();
                    break;
                default:
                    throw new NotImplementedException(command.ToString(CultureInfo.InvariantCulture));
            }
        }
        catch (Exception ex)
        {
            Logger.Write($"{ex.Message}- Location: OnCustomCommand()", NLog.LogLevel.Error);
        }
    }

    /// <summary>
    ///     Reloads the settings for Service.
    /// </summary>
    public void ReloadSettings()
    {
        try
        {
            Logger.Write("Reloading Service settings", null);
            // A new empty list, so processes started before the reload are no longer tracked for
            // the duplicate check in RunApplication.
            myAppProcessList = new List<Process>();
            ConfigFile = new Common.ConfigFile();
            // Debug mode switches off automatic application runs and the import manager's queue,
            // check and cleanup timers. The manager's timers are touched only when a manager
            // already exists, which is not the case on the first call.
            if (ConfigFile.DebugMode)
            {
                this.ApplicationProcessMonitor.Enabled = false;
                if (this.FileImportManager != null)
                {
                    this.FileImportManager._fileQueueMonitor.Enabled = false;
                    this.FileImportManager._importerCheck.Enabled = false;
                    this.FileImportManager._importerCleanupTimer.Enabled = false;
                }
            }

            // Database setup runs in every mode, debug included.
            this.SetupDatabases();
        }
        catch (Exception Ex)
        {
            Logger.Write("Error in ReloadSettings():" + Ex, NLog.LogLevel.Error);
        }
    }

    /// <summary>
    /// Picks one source of databases: gateway settings in enterprise mode, otherwise the configured
    /// connection file, falling back to a search by file name when that path does not exist. With
    /// neither enterprise mode nor a file setting it only logs a warning and leaves myDatabaseList
    /// as it was.
    /// </summary>
    public void SetupDatabases()
    {
        try
        {
            //Check if we are running in Enterprise mode
            if (ConfigFile.EnterpriseMode)
            {
                Logger.Write("Starting in Enterprise mode", NLog.LogLevel.Info);
                this.SetupFromGatewayDatabases();
            }
            else if (!string.IsNullOrEmpty(ConfigFile.ConnectionFile))
            {
                Logger.Write("Starting in connection file mode using file:" + ConfigFile.ConnectionFile, NLog.LogLevel.Info);
                if (File.Exists(ConfigFile.ConnectionFile))
                {
                    this.SetupDatabasesFromConnectionFile();
                }
                else
                {
                    this.SearchForDefaultConnectionFile();
                }
            }
            else
            {
                Logger.Write(
                    "Connection file mode is set but no valid Connection file setting is present",
                    NLog.LogLevel.Warn);
            }
        }
        catch (Exception ex)
        {
            Logger.Write($"{ex.Message}- Location: SetupDatabasesFromConnectionFile()", NLog.LogLevel.Error);
        }
    }

    /// <summary>
    /// Reads the connection file with the credentials from the config. A blank stored password
    /// becomes an empty password; anything else is decrypted with Encryptor.
    /// </summary>
    public void SetupDatabasesFromConnectionFile()
    {
        try
        {
            string password = string.Empty;
            string confPassword = ConfigFile.ConnectionPassword;
            if (string.IsNullOrWhiteSpace(confPassword))
            {
                password = string.Empty;
            }
            else
            {
                password = new Encryptor().Decrypt(confPassword);
            }

        myConnections = new Common.ConnectionFile(
                ConfigFile.ConnectionFile,
                string.Empty,
                ConfigFile.ConnectUsingWinAuth,
                ConfigFile.ConnectionUserName,
                password);
            Logger.Write(
                "Connection file contains " + Convert.ToString(myConnections.Count, CultureInfo.InvariantCulture)
                                         + " database connection(s)",
                null);
            // With zero connections the previous myDatabaseList is kept and only a warning is
            // logged.
            if (myConnections.Count > 0)
            {
                Logger.Write(
                    "Connecting to database(s) to obtain list of folders to watch",
                    null);
                // Emptied first because SetupDatabaseObjects appends without clearing.
                myDatabaseList = new List<MP5Database>();
                this.SetupDatabaseObjects();

                Logger.Write("Finished setting up databases", NLog.LogLevel.Trace);

                //re-check importers in case a new gateway DB is added when service is running
                this.FileImportManager?.RecheckImporters();
            }
            else
            {
                Logger.Write(
                    "No database(s) in the connection file, please add one!",
                    NLog.LogLevel.Warn);
            }
        }
        catch (Exception ex)
        {
            Logger.Write("Error in SetupDatabasesFromConnectionFile(): " + ex, NLog.LogLevel.Error);
        }
    }

    /// <summary>
    /// Rebuilds myConnections from the gateway entries in the config. The first gateway with both a
    /// server and a database name creates a new connection set, and each later one is appended with
    /// AddGateway. Entries missing either name are skipped without using up the first-gateway slot.
    /// The database list is emptied up front, so it stays empty when no gateways are configured.
    /// </summary>
    public void SetupFromGatewayDatabases()
    {
        myDatabaseList = new List<MP5Database>();

        if (ConfigFile.EnterpriseMode && ConfigFile.GatewayDatabaseList.Count == 0)
        {
            Logger.Write(
                $"No gateway databases have been configured, please add one!",
                NLog.LogLevel.Warn);
            return;
        }

        Logger.Write(
            $"{ConfigFile.GatewayDatabaseList.Count} Gateway Databases have been configured",
            null);

        try
        {
            //e.g. needed for the first gateway DB we connect to
            bool isNewConnectionFileNeeded = true;
            foreach (string gatewayID in ConfigFile.GatewayDatabaseList)
            {
                string password;
                string serverName = ConfigFile.GatewayDBSettings(gatewayID, "ServerName");
                string gatewayDatabaseName = ConfigFile.GatewayDBSettings(gatewayID, "DatabaseName");
                // bool.Parse throws on a missing WinAuth value or one that is not true or false.
                // That aborts the whole loop into the catch below, so SetupDatabaseObjects does
                // not run for any gateway.
                bool winAuth = bool.Parse(ConfigFile.GatewayDBSettings(gatewayID, "WinAuth"));
                string userName = ConfigFile.GatewayDBSettings(gatewayID, "UserName");
                string confPassword = ConfigFile.GatewayDBSettings(gatewayID, "Password");
                // The same password rule as for the connection file: blank stays empty, anything
                // else is decrypted.
                if (string.IsNullOrWhiteSpace(confPassword))
                {
                    password = string.Empty;
                }
                else
                {
                    password = new Encryptor().Decrypt(confPassword);
                }

                string authInfo = "Connecting to Gateway Database: " + gatewayDatabaseName + " on " + serverName;

                if (winAuth)
                {
                    // With Windows authentication the log names the account the service process
                    // runs under.
                    authInfo += " using WinAuth as " + Environment.UserName + " ";
                }
                else
                {
                    authInfo += " using SqlAuth as " + userName + " ";
                }

                Logger.Write(authInfo, null);

                if (!string.IsNullOrWhiteSpace(serverName) && !string.IsNullOrWhiteSpace(gatewayDatabaseName))
                {
                    this.ConnectToGatewayDatabase(
                        serverName,
                        gatewayDatabaseName,
                        winAuth,
                        userName,
                        password,
                        isNewConnectionFileNeeded);
                    // Cleared after the first call even if ConnectToGatewayDatabase logged an
                    // error, since that method catches its own exceptions.
                    isNewConnectionFileNeeded = false;
                }
            }

            // Runs once after all gateways are collected; myDatabaseList was emptied above, so
            // afterwards it holds only these databases.
            this.SetupDatabaseObjects();

            this.FileImportManager?.RecheckImporters();
        }
        catch (Exception Ex)
        {
            Logger.Write("Error in SetupFromGatewayDatabases():" + Ex, NLog.LogLevel.Error);
        }
    }

    /// <summary>
    /// Either starts a new connection set whose first entry is this gateway, or adds the gateway to
    /// the existing set. Failures are logged and not rethrown, so the caller cannot tell them from
    /// success.
    /// </summary>
    public void ConnectToGatewayDatabase(
        string server,
        string database,
        bool winAuth,
        string userName,
        string password,
        bool isNewConnectionFileNeeded)
    {
        try
        {
            if (isNewConnectionFileNeeded)
            {
                myConnections = new Common.ConnectionFile(database, server, winAuth, userName, password);
            }
            else
            {
                myConnections.AddGateway(server, database, winAuth, userName, password);
            }
        }
        catch (Exception ex)
        {
            Logger.Write($"{ex.Message}- Location: ConnectToGatewayDatabase()", NLog.LogLevel.Error);
        }
    }

    /// <summary>
    ///     This function is called if the configured connection file does not exist.
    ///     It will look for a file of the same name
    ///     in firstly All Users Profile, then local bin folder
    /// </summary>
    public void SearchForDefaultConnectionFile()
    {
        try
        {
            // Only the file name of the configured path is kept; for example a configured
            // D:\old\conn.xml is looked for as conn.xml in each candidate folder.
            string shortFileName = Path.GetFileName(ConfigFile.ConnectionFile);
            // If ALLUSERSPROFILE is not set, Path.Combine receives null and throws, and the catch
            // below logs it.
            string initConnectionFileFolder = Environment.GetEnvironmentVariable("ALLUSERSPROFILE");
            initConnectionFileFolder = Path.Combine(initConnectionFileFolder, "Monitor-Pro/Monitor-Pro 5");
            
            if (File.Exists(Path.Combine(initConnectionFileFolder, shortFileName)))
            {
                // The found path is written back and saved, so later starts read it directly
                // without searching again.
                ConfigFile.ConnectionFile = Path.Combine(initConnectionFileFolder, shortFileName);
                ConfigFile.Save();
                this.SetupDatabasesFromConnectionFile();
            }
            else
            {
                //look for connection file in local bin folder
                string currDir = @"C:\Program Files\Monitor Pro\Monitor-Pro 5\bin";
                // The second candidate is a fixed installation bin folder on the C: drive.
                if (File.Exists(Path.Combine(currDir, shortFileName)))
                {
                    ConfigFile.ConnectionFile = Path.Combine(currDir, shortFileName);
                    ConfigFile.Save();
                    this.SetupDatabasesFromConnectionFile();
                }
                else
                {
                    Logger.Write(
                        "Connection file does not exist: " + ConfigFile.ConnectionFile,
                        NLog.LogLevel.Warn);
                }
            }
        }
        catch (Exception ex)
        {
            Logger.Write("Location: SearchForDefaultConnectionFile() - " + ex, NLog.LogLevel.Error);
        }
    }

    /// <summary>
    ///     Sets up the MP5Database objects
    /// </summary>
    public void SetupDatabaseObjects()
    {
        // Works in two passes over the shared lists. The first turns each connection entry into an
        // MP5Database, opens a SQL connection to set LoginIssues, and appends it to myDatabaseList
        // without clearing it, so callers must empty the list first. The second attaches a fresh
        // MP5Application for each configured name that suits each reachable database; unreachable
        // ones get none. A null or empty connection set changes nothing.
        if (myConnections is not null)
        {
            if (myConnections.Count > 0)
            {
                foreach (Common.ConnectionFile.dbInfo db in myConnections.Connections)
                {
                    try
                    {
                        var addDatabase = new MP5Database
                        {
                            DatabaseName = db.DatabaseName,
                            ServerName = db.ServerName,
                            DatabaseCS = db.ConnectionString,
                            IsGatewayDatabase = db.IsGatewayDatabase,
                            UserName = db.UserName,
                            WinAuth = db.WinAuth,
                            Password = db.Password
                        };

                        // A database that cannot be opened is still added, but flagged, so it is
                        // skipped when applications are attached and in InbuiltAppThreadEnd.
                        addDatabase.LoginIssues = !IsDatabaseConnectionValid(addDatabase.DatabaseName, addDatabase.DatabaseCS);
                        
                        // An exception before this line, such as one from an unusable connection
                        // string, leaves the database out entirely and is only logged.
                        myDatabaseList.Add(addDatabase);

                        // Gateway databases were already logged while connecting in
                        // SetupFromGatewayDatabases, so only ordinary ones are logged here.
                        if (!addDatabase.IsGatewayDatabase)
                        {
                            string logMessage = "Added database " + addDatabase.DatabaseName + " on server " + addDatabase.ServerName;

                            if (addDatabase.WinAuth)
                            {
                                logMessage += " using WinAuth as " + Environment.UserName + " ";
                            }
                            else
                            {
                                logMessage += " using SqlAuth as " + addDatabase.UserName + " ";
                            }

                            Logger.Write(logMessage, NLog.LogLevel.Info);
                        }
                    }
                    catch(Exception ex)
                    {
                        Logger.Write(ex.Message, NLog.LogLevel.Error);
                    }
                }

                // One list of application names from the config applies to every database; the
                // gateway flags below decide which databases receive each one.
                List<string> appList = ConfigFile.ApplicationList;
                foreach (MP5Database db in myDatabaseList)
                {
                    try
                    {
                        if (!db.LoginIssues)
                        {
                            foreach (string appName in appList)
                            {
                                // Interval uses int.Parse, so a missing or non-numeric value
                                // throws, is caught below, and skips the remaining applications
                                // for this database only; Timeout instead falls back to 0.
                                var addApp = new MP5Application
                                {
                                    Name = appName,
                                    Interval = int.Parse(
                                        ConfigFile.AppData(appName, "Interval"),
                                        CultureInfo.InvariantCulture)
                                };
                                var interval = ConfigFile.AppData(appName, "Timeout");
                                addApp.TimeOut = Int32.TryParse(interval, out var intervalInt) ? intervalInt : 0;

                                addApp.Path = ConfigFile.AppData(appName, "Path");

                                // The flags are true only for the exact text True; values such as
                                // true or TRUE read as false.
                                addApp.GatewayOnly = ConfigFile.AppData(appName, "GatewayOnly") == "True";

                                addApp.GatewayApp = ConfigFile.AppData(appName, "GatewayApp") == "True";

                                addApp.InbuiltApp = MP5Application.eInbuiltApp.NotInbuilt;

                                // An empty or blank path means the entry is runnable only as an
                                // inbuilt app.
                                if (addApp.Path.Trim() == string.Empty)
                                {
                                    //setup our own inbuilt apps to run
                                    var inbuiltApp = string.Empty; 
                                    inbuiltApp = ConfigFile.AppData(appName, "InbuiltApp");
                                    // Two routes select the email processor: an InbuiltApp setting
                                    // of EmailProcessor, or a name containing EMAILPROCESSOR in
                                    // any case, such as MPEmailProcessor. Only the name match
                                    // records initial status through InBuiltProcessorInit.
                                    if (inbuiltApp == "EmailProcessor")
                                    {
                                        //Run our email processor script
                                        addApp.InbuiltApp = MP5Application.eInbuiltApp.EmailProcessor;

                                        Logger.Write(
                                            $"MPEmailProcessor has been added with time interval of {addApp.Interval} minutes.",
                                            null);
                                    }
                                    else if (addApp.Name.ToUpperInvariant().Contains("EMAILPROCESSOR"))
                                    {
                                        //Run our email processor script
                                        addApp.InbuiltApp = MP5Application.eInbuiltApp.EmailProcessor;

                                        Logger.Write(
                                            $"MPEmailProcessor has been added with time interval of {addApp.Interval} minutes.",
                                            null);

                                        //Process Application Status Change for Inbuilt MPEmailProcessor
                                        ServiceStatusRepository serviceStatusRepository = new ServiceStatusRepository();
                                        // This runs before the gateway filter below, so status is
                                        // initialised even for a database the app is then not
                                        // added to.
                                        serviceStatusRepository.InBuiltProcessorInit(addApp, db);
                                    }
                                    else
                                    {
                                        Logger.Write(
                                            $"Application entry {appName} neither has a path to an executable to run, nor the name of a known inbuilt app.",
                                            null);
                                    }
                                }

                                // LastRun starts at the moment of setup.
                                addApp.LastRun = DateTime.Now;

                                // The bitwise | evaluates both sides; neither has side effects
                                // here, so it acts as a plain or.
                                if ((addApp.Path.Trim() != string.Empty) |
                                    (addApp.InbuiltApp != MP5Application.eInbuiltApp.NotInbuilt))
                                {
                                    // Worked cases: an ordinary database with an app lacking
                                    // GatewayOnly gets it; a gateway database with an app having
                                    // GatewayApp gets it. An ordinary database with a GatewayOnly
                                    // app, or a gateway database with an app lacking GatewayApp,
                                    // does not. An app with both flags runs only on gateways.
                                    if ((db.IsGatewayDatabase == false && addApp.GatewayOnly == false) | (
                                            db.IsGatewayDatabase &&
                                            addApp.GatewayApp))
                                    {
                                        //need a new app object for each database!
                                        Logger.Write(
                                            $"Database {db.DatabaseName} has Application {addApp.Name} added with interval of {addApp.Interval} minutes",
                                            null);
                                        db.ApplicationList.Add(addApp);
                                    }
                                }
                            }
                        }
                        else
                        {
                            Logger.Write(
                                "Could not connect to database " + db.DatabaseName + " on server " + db.ServerName
                                + ", skipping set up of applications to run against it",
                                NLog.LogLevel.Warn);
                        }
                    }
                    catch (Exception Ex)
                    {
                        Logger.Write("Error in SetupDatabaseObjects():" + Ex, NLog.LogLevel.Error);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Opens and disposes a connection only to test it. A SqlException gives false with an error
    /// log; any other exception, including one from the SqlConnection constructor, which sits
    /// outside the try, reaches the caller.
    /// </summary>
    private static bool IsDatabaseConnectionValid(string databaseName, string connectionString)
    {
        using var conn = new SqlConnection(connectionString);
        try
        {
            conn.Open();
            return true;
        }
        catch (SqlException)
        {
            Logger.Write("Failed to connect to " + databaseName, NLog.LogLevel.Error);
            return false;
        }
    }

    /// <summary>
    /// Runs every six seconds on a thread-pool thread and logs any failure of a pass together with
    /// its location.
    /// </summary>
    public void ApplicationProcessMonitor_Elapsed(object sender, ElapsedEventArgs e)
    {
        try
        {
            this.ProcessApplications();
        }
        catch (Exception ex)
        {
            Logger.Write($"{ex.Message}- Location: ApplicationProcessMonitor_Elapsed()", NLog.LogLevel.Error);
        }
    }

    /// <summary>
    /// Runs one configured application against one database, both found by name. An external app is
    /// started as a process with connection arguments unless an identical tracked process exists.
    /// The email processor runs on its own thread, only against gateway databases and only one per
    /// connection string at a time. An unknown database or app name causes a NullReferenceException
    /// that the catch logs.
    /// </summary>
    public static void RunApplication(string appName, string dbName)
    {
        try
        {
            var Db = myDatabaseList.FirstOrDefault(x => x.DatabaseName == dbName);
            var App = Db.ApplicationList.FirstOrDefault(x => x.Name == appName);

            switch (App.InbuiltApp)
            {
                case MP5Application.eInbuiltApp.NotInbuilt:
                {
                    bool addProcess = false;
                    var fileNameArg = string.Empty;
                    // The arguments depend on whether the database has a meiFile: /CONN= with that
                    // file, or /SERVER= and /DATABASE=, then /WINAUTH or SQL credentials. Example:
                    // server S1 and database D1 with Windows authentication give /SERVER=S1
                    // /DATABASE=D1 /WINAUTH.
                    if (!string.IsNullOrEmpty(Db.meiFile))
                    {
                        if (Db.WinAuth)
                        {
                            fileNameArg = "/CONN=" + Db.meiFile + " /WINAUTH";
                        }
                        else
                        {
                            fileNameArg = "/CONN=" + Db.meiFile + " /USER=" + Db.UserName + " /PASSWORD="
                                          + Db.Password;
                        }
                    }
                    else
                    {
                        if (Db.WinAuth)
                        {
                            fileNameArg = "/SERVER=" + Db.ServerName + " /DATABASE=" + Db.DatabaseName + " /WINAUTH";
                        }
                        else
                        {
                            fileNameArg = "/SERVER=" + Db.ServerName + " /DATABASE=" + Db.DatabaseName + " /USER="
                                          + Db.UserName + " /PASSWORD="
                                          + Db.Password;
                        }
                    }

                    // A tracked process with the same arguments and path counts as already
                    // running; the flag then means skip, not add.
                    foreach (Process proc in myAppProcessList)
                    {
                        if ((proc.StartInfo.Arguments == fileNameArg) && (proc.StartInfo.FileName == App.Path))
                        {
                            addProcess = true;
                            break;
                        }
                    }

                    if (!addProcess)
                    {
                        if (!string.IsNullOrEmpty(App.Path))
                        {
                            Process myApp = new Process();
                            // Needed for Exited to fire; AppProcessEnd then finds the app by this
                            // process's handle.
                            myApp.EnableRaisingEvents = true;
                            myApp.Exited += AppProcessEnd;
                            myApp.StartInfo.FileName = App.Path;
                            // These arguments repeat the rules used for fileNameArg above; a
                            // change to one must be copied to the other or the duplicate check
                            // stops matching.
                            if (!string.IsNullOrEmpty(Db.meiFile))
                            {
                                if (Db.WinAuth)
                                {
                                    myApp.StartInfo.Arguments = "/CONN=" + Db.meiFile + " /WINAUTH";
                                }
                                else
                                {
                                    myApp.StartInfo.Arguments = "/CONN=" + Db.meiFile + " /USER=" + Db.UserName
                                                                + " /PASSWORD=" + Db.Password;
                                }
                            }
                            else
                            {
                                if (Db.WinAuth)
                                {
                                    myApp.StartInfo.Arguments = "/SERVER=" + Db.ServerName + " /DATABASE="
                                                                + Db.DatabaseName
                                                                + " /WINAUTH";
                                }
                                else
                                {
                                    myApp.StartInfo.Arguments = "/SERVER=" + Db.ServerName + " /DATABASE="
                                                                + Db.DatabaseName
                                                                + " /USER=" + Db.UserName + " /PASSWORD="
                                                                + Db.Password;
                                }
                            }

                            myApp.Start();
                            // Running keeps ProcessApplications from starting the app again until
                            // AppProcessEnd sets it back to Ready.
                            App.Status = MP5Application.eAppStatus.Running;
                            App.ProcessHandle = myApp.Handle;
                            myAppProcessList.Add(myApp);

                            Logger.Write(App.Name + " is executing against database " + Db.DatabaseName + ".", NLog.LogLevel.Info);
                            ServiceStatusRepository serviceStatusRepository = new ServiceStatusRepository();
                            serviceStatusRepository.UpdateServiceStatus(App, Db);
                        }
                        else
                        {
                            Logger.Write(
                                "Unable to run application " + App.Name + " on " + Db.DatabaseName
                                + ". File path is missing",
                                NLog.LogLevel.Warn);
                        }
                    }

                    break;
                }

                case MP5Application.eInbuiltApp.EmailProcessor:
                    //check we are running against a gateway database
                    if (Db.IsGatewayDatabase)
                    {
                        // The key joins the enum name with the full connection string, so each
                        // gateway database has at most one email thread even when several of its
                        // applications are email processors.
                        bool gatewayDatabaseAlreadyDownloadingEmails = false;
                        
                        // Checking and reserving happen under one lock so two callers cannot both
                        // find the key missing.
                        lock (threadDictionary)
                        { 
                            if (threadDictionary.ContainsKey(
                                    MP5Application.eInbuiltApp.EmailProcessor.ToString() + Db.DatabaseCS))
                            {
                                gatewayDatabaseAlreadyDownloadingEmails = true;
                            }
                            else
                            {
                                threadDictionary.Add(MP5Application.eInbuiltApp.EmailProcessor.ToString() + Db.DatabaseCS, null);
                            }
                        }

                        if (!gatewayDatabaseAlreadyDownloadingEmails)
                        {
                            List<string> gatewayConnectionStrings = new List<string> { Db.DatabaseCS };
                            // The thread starts at once and may finish and remove its key before
                            // the next lock is taken.
                            var q = DownloadEmailsForEachDatabaseAndProcessRulesThread(gatewayConnectionStrings);
                            lock (threadDictionary)
                            {
                                // The ContainsKey check matters: assigning through the indexer
                                // would re-create a key the finished thread already removed, and
                                // that stale entry would block every later run for this database.
                                if (threadDictionary.ContainsKey(MP5Application.eInbuiltApp.EmailProcessor.ToString() + Db.DatabaseCS))
                                {
                                    threadDictionary[MP5Application.eInbuiltApp.EmailProcessor.ToString() + Db.DatabaseCS] = q;
                                }
                            }
                        }

                        break;
                    }

                    // Non-gateway databases never start the email processor. The app's status is
                    // not changed in either case, so the dictionary is what prevents overlapping
                    // runs.
                    break;
            }
        }
        catch (Exception Ex)
        {
            Logger.Write(
                "Error in Run Application(" + appName + ", " + dbName + ") - " + Ex,
                NLog.LogLevel.Error);
        }
    }
    
    /// <summary>
    /// Starts the email thread first, then parses the first connection string only to log its
    /// server and database, so a parsing error surfaces after the thread is already running.
    /// </summary>
    public static Thread DownloadEmailsForEachDatabaseAndProcessRulesThread(List<string> gatewayConnectionStrings)
    {
        Thread t = new Thread(

            delegate()
            {
                EmailProcessorThreadStartup(gatewayConnectionStrings);
            });
        t.Start();

        int indexDBSource = 0;
        int indexDBSourceComma = 0;
        int lengthDBSource = 0;
        int indexDBCat = 0;
        int indexDBCatComma = 0;
        int lengthDBCat = 0;
        string dbSource = string.Empty;
        string dbCat = string.Empty;
        string SOURCE = "Source=";
        string CATALOG = "Catalog=";

        // The value starts at the key's position plus its length. Example: in "Data
        // Source=srv;Initial Catalog=db;", Source= is at 5, so the value starts at 12; the next ;
        // is at 15, so the length is 3 and the result is srv. The same steps give db. A key with
        // no semicolon after it gives a negative length and Substring throws.
        indexDBSource = (gatewayConnectionStrings[0].IndexOf(SOURCE) + 1 + SOURCE.Length) - 1;
        indexDBSourceComma = gatewayConnectionStrings[0].IndexOf(";", indexDBSource - 1);
        lengthDBSource = indexDBSourceComma - indexDBSource;
        indexDBCat = (gatewayConnectionStrings[0].IndexOf(CATALOG) + 1 + CATALOG.Length) - 1;
        indexDBCatComma = gatewayConnectionStrings[0].IndexOf(";", indexDBCat - 1);
        lengthDBCat = indexDBCatComma - indexDBCat;
        dbSource = gatewayConnectionStrings[0].Substring(indexDBSource, lengthDBSource);
        dbCat = gatewayConnectionStrings[0].Substring(indexDBCat, lengthDBCat);
        Logger.Write("MPEmailProcessor started for " + dbCat + " on " + dbSource, NLog.LogLevel.Debug);

        return t;
    }
    
    /// <summary>
    /// Runs on the worker thread: downloads email, applies rules, then records status for the given
    /// gateway connection strings. Failures are logged, preferring the inner exception.
    /// InbuiltAppThreadEnd sits outside the try, so it always runs afterwards and releases the
    /// thread slot.
    /// </summary>
    public static void EmailProcessorThreadStartup(List<string> gatewayConnectionStrings)
    {
        Logger.Write("MPEmailProcessor has started running", NLog.LogLevel.Info);

        Stopwatch stopWatch = new ();
        stopWatch.Start();

        try
        {
            EmailApplication emailApplication = ServiceLocator.Current.Create<EmailApplication>();
            emailApplication.Process(gatewayConnectionStrings);

            EmailProcessor emailProcessor = new EmailProcessor();
            emailProcessor.ProcessRules(gatewayConnectionStrings);

            ServiceStatusRepository serviceStatusRepository = new ServiceStatusRepository();
            serviceStatusRepository.UpdateServiceStatusInbuiltStart("MPEmailProcessor", gatewayConnectionStrings);
        }
        catch (Exception e)
        {
            Logger.Write(e.InnerException?.ToString() ?? e.ToString(), null);
        }

        // Only the first connection string is released, matching the single-string list
        // RunApplication passes.
        InbuiltAppThreadEnd(MP5Application.eInbuiltApp.EmailProcessor, gatewayConnectionStrings[0], stopWatch);
    }

    /// <summary>
    /// Marks the email processor finished on each reachable database whose connection string
    /// matches: status back to Ready, thread id cleared and LastRun set to now. It also writes a
    /// completed entry through the repository and an end status with the elapsed time. The finally
    /// block frees the thread slot whether or not this succeeded, so a later tick can start a new
    /// run.
    /// </summary>
    public static void InbuiltAppThreadEnd(
        MP5Application.eInbuiltApp inbuiltApp,
        string connectionString,
        Stopwatch stopWatch)
    {
        try
        {
            foreach (MP5Database db in myDatabaseList)
            {
                try
                {
                    if (db.LoginIssues)
                    {
                        continue;
                    }

                    if (db.DatabaseCS != connectionString)
                    {
                        continue;
                    }

                    foreach (MP5Application app in db.ApplicationList)
                    {
                        // The name test matches email processor apps by name whatever inbuiltApp
                        // value is passed.
                        if ((app.InbuiltApp == inbuiltApp) || app.Name.ToUpperInvariant().Contains("EMAILPROCESSOR"))
                        {
                            app.ThreadId = 0;
                            app.Status = MP5Application.eAppStatus.Ready;
                            app.LastRun = DateTime.Now;
                            // Stop has no effect after its first call, so every matching app
                            // reports the same elapsed time.
                            stopWatch.Stop();

                            var builder = new DAL.Gateway.GatewayConnectionStringBuilder();
                            EmailProcessorRepository repository = new EmailProcessorRepository(builder);
                            repository.AddCompletedLogEntryToGatewayAndMP(connectionString, DateTime.Now);

                            ServiceStatusRepository serviceStatusRepository = new ServiceStatusRepository();
                            serviceStatusRepository.UpdateServiceStatusInbuiltEnd(app, stopWatch, db);

                            Logger.Write(
                                $"{app.Name} finished running against database {db.DatabaseName}. Time Elapsed {stopWatch.Elapsed}",
                                NLog.LogLevel.Info);


                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Write(
                        $"Failed to run app against : {db.DatabaseName}. Exception: {ex}",
                        NLog.LogLevel.Error);
                }
            }
        }
        catch (Exception ex)
        {
            Logger.Write($"{ex}- Location: InbuiltAppThreadEnd()", NLog.LogLevel.Error);
        }
        finally
        {
            //Remove connection from thread dictionary to allow thread to be restarted later.
            lock (threadDictionary)
            {
                // The key must be built as in RunApplication, enum name plus connection string, or
                // the slot is never freed.
                threadDictionary.Remove(inbuiltApp.ToString() + connectionString);
            }
        }

    }

    /// <summary>
    /// Called by the six-second timer and by custom command 202. ProcessManager first tidies the
    /// tracked process list; then each app that is Ready and past its NextRun is run. A failure on
    /// one database is logged and the others still run.
    /// </summary>
    private void ProcessApplications()
    {
        ProcessManager.CleanApplicationProcessList(myDatabaseList, myAppProcessList);

        foreach (MP5Database db in myDatabaseList)
        {
            try
            {
                foreach (MP5Application app in db.ApplicationList)
                {
                    //check that the app is not already running and that it's time for it to run again
                    if (app.Status == MP5Application.eAppStatus.Ready && DateTime.Now > app.NextRun)
                    {
                        RunApplication(app.Name, db.DatabaseName);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write(
                    $"Failed to process applications against : {db.DatabaseName}. Exception: {ex}",
                    NLog.LogLevel.Error);
            }
        }
    }

    /// <summary>
    /// Exited handler for processes started by RunApplication. Finds each app whose stored handle
    /// equals the exited process's handle, resets it to Ready with a fresh LastRun, logs the run
    /// time from the process start and exit times, and records end status. A sender that is not a
    /// Process is ignored.
    /// </summary>
    public static void AppProcessEnd(object sender, EventArgs e)
    {
        try
        {
            Process myApp = sender as Process;
            if (myApp != null)
            {
                foreach (MP5Database db in myDatabaseList)
                {
                    try
                    {
                        foreach (MP5Application app in db.ApplicationList)
                        {
                            if (app.ProcessHandle == myApp.Handle)
                            {
                                app.ProcessHandle = IntPtr.Zero;
                                app.Status = MP5Application.eAppStatus.Ready;
                                app.LastRun = DateTime.Now;
                                Logger.Write(
                                    $"{app.Name} finished running against database {db.DatabaseName}. Handle={myApp.Handle}. TimeTaken={(myApp.ExitTime - myApp.StartTime).TotalSeconds} seconds",
                                    NLog.LogLevel.Info);

                                ServiceStatusRepository serviceStatusRepository = new ServiceStatusRepository();
                                serviceStatusRepository.UpdateServiceStatusEnd(app, db, myApp);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Write(
                            $"Failed to end process for : {db.DatabaseName}. Exception: {ex}",
                            NLog.LogLevel.Error);
                    }
                }
            }
            else
            {
                return;
            }
        }
        catch (Exception Ex)
        {
            Logger.Write("Error in AppProcessEnd()" + Ex, NLog.LogLevel.Error);
        }
    }

    public void ProcessScheduledImporters(object sender, ElapsedEventArgs e)
    {
        try
        {
            // Disabled for the duration so a run longer than a minute does not overlap the next
            // one; the finally re-enables it even when ProcessAsync throws. The async work is
            // waited on synchronously on the timer thread, and the current database list is passed
            // read-only.
            this._scheduledImporterTimer.Enabled = false;
            ScheduledImporterApplication scheduledImporterApplication = ServiceLocator.Current.Create<ScheduledImporterApplication>();
            scheduledImporterApplication.ProcessAsync(myDatabaseList.AsReadOnly(), ConfigFile.ScheduledImporterTimeoutInMinutes).GetAwaiter().GetResult();
        }
        finally
        {
            this._scheduledImporterTimer.Enabled = true;
        }
    }

    #region ServiceBase Info etc

    /// <summary>
    ///     Clean up any resources being used.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    protected override void Dispose(bool disposing)
    {
        try
        {
            // The timers created in StartService are disposed explicitly below, apart from this
            // designer container.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            if (disposing && this.serviceHost != null)
            {
                ((IDisposable)this.serviceHost).Dispose();
            }

            if (disposing)
            {
                this._reportFileCleanupTimer.Stop();
                this._reportFileCleanupTimer.Dispose();
                this._scheduledImporterTimer.Stop();
                this._scheduledImporterTimer.Dispose();
            }
        }
        finally
        {
            // base.Dispose still runs if disposing the host or the timers throws.
            base.Dispose(disposing);
        }
    }

    #endregion

    #region Component Designer generated code

    /// <summary>
    ///     Required method for Designer support - do not modify
    ///     the contents of this method with the code editor.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.FileQueueMonitor = new System.Timers.Timer();
        this.ApplicationProcessMonitor = new System.Timers.Timer();
        this.ImporterCheck = new System.Timers.Timer();
        this.StartDelay = new System.Timers.Timer();
        this.ImporterCleanupTimer = new System.Timers.Timer();
        ((System.ComponentModel.ISupportInitialize)(this.FileQueueMonitor)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ApplicationProcessMonitor)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ImporterCheck)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.StartDelay)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ImporterCleanupTimer)).BeginInit();
        // 
        // FileQueueMonitor
        // 
        this.FileQueueMonitor.Interval = 5000.0;
        // 
        // ApplicationProcessMonitor
        // 
        this.ApplicationProcessMonitor.Interval = 6000.0;
        this.ApplicationProcessMonitor.Elapsed += this.ApplicationProcessMonitor_Elapsed;
        // 
        // ImporterCheck
        // 
        this.ImporterCheck.Interval = 10000.0;
        // 
        // StartDelay
        // 
        this.StartDelay.Interval = 1000.0;
        this.StartDelay.Elapsed += this.StartDelay_Elapsed;
        // 
        // ImporterCleanupTimer
        // 
        this.ImporterCleanupTimer.Enabled = true;
        this.ImporterCleanupTimer.Interval = 60000.0;
        // 
        // MonitorProService
        // 
        this.ServiceName = "MonitorProService";
        ((System.ComponentModel.ISupportInitialize)(this.FileQueueMonitor)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ApplicationProcessMonitor)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ImporterCheck)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.StartDelay)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ImporterCleanupTimer)).EndInit();
    }

    internal System.Timers.Timer FileQueueMonitor;
    /// <summary>
    /// Replaced in StartService by a six-second timer that ServiceInitialise enables and debug mode
    /// switches off.
    /// </summary>
    internal System.Timers.Timer ApplicationProcessMonitor;
    internal System.Timers.Timer ImporterCheck;
    /// <summary>
    /// Replaced in StartService; its handler switches it off at once and switches it back on only
    /// to retry.
    /// </summary>
    internal System.Timers.Timer StartDelay;
    private System.ComponentModel.Container components;
    internal System.Timers.Timer ImporterCleanupTimer;

    #endregion Component Designer generated code
}
