/*
 * Runs as a Windows service, or as a console program when started interactively. It hosts a WCF
 * endpoint, loads database connections from a connection file or from a list of gateway databases,
 * and periodically launches configured applications against each database it can log into. Startup
 * is staged: OnStart opens the WCF host and arms a one-second timer, whose handler calls
 * ServiceInitialise and retries every five seconds while databases exist but none can be logged
 * into. A six-second timer then calls ProcessApplications, which starts external programs as child
 * processes or email processing on a worker thread, and exit handlers set each application back to
 * Idle. Most state is static and shared by timer handlers, process exit events and worker threads.
 */
#define CODE_ANALYSIS
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceProcess;
using System.Timers;
using MPServiceCommon;
using NLog;
using RENBEBEX.MPService;
using MPService = RENBEBEX.MPService;

using Microsoft.VisualBasic;

namespace MonitorProService {
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
    public class MonitorProService : ServiceBase {

        /// <summary>
        /// Rebuilt on every ServiceInitialise call. On first start the databases are loaded before
        /// it exists, so the setup methods call RecheckImporters on it only when it is not null.
        /// </summary>
        public FileImportManager FileImportManager { get; set; }
        /// <summary>
        /// Shared by static methods that run on timer, process-exit and worker threads.
        /// </summary>
        public static Logger Logger = new Logger();

        /// <summary>
        /// StartService, ServiceInitialise and ReloadSettings each replace this with a freshly read
        /// instance, so most methods see the settings as of the latest reinitialise.
        /// </summary>
        public static ConfigFile ConfigFile;
        
        /// <summary>
        /// The setup methods replace this with a new list before filling it. It is static so that
        /// RunApplication, AppProcessEnd and InbuiltAppThreadEnd can search it by name, handle or
        /// connection string.
        /// </summary>
        public static List<MP5Database> myDatabaseList = new List<MP5Database>();
        /// <summary>
        /// External processes started by RunApplication, used to avoid starting a second copy with
        /// the same executable and arguments; ReloadSettings starts a new empty list.
        /// </summary>
        public static List<Process> myAppProcessList = new List<Process>();
        public static bool EnterpriseMode;
        /// <summary>
        /// Connections that SetupDatabaseObjects turns into MP5Database entries. It is built either
        /// from the connection file or from gateway settings; the first usable gateway creates it
        /// and later gateways are added to it.
        /// </summary>
        private static ConnectionFile myConnections;
        /// <summary>
        /// Set true once ServiceInitialise gets past database setup without an exception, whether
        /// or not any database could be logged into.
        /// </summary>
        public static bool isInitialised = false;

        /// <summary>
        /// Keyed by the inbuilt app name followed by the gateway connection string. A key being
        /// present means an email processor thread for that connection is reserved or running.
        /// Every access in this class is made under a lock on the dictionary itself.
        /// </summary>
        public static Dictionary<string, System.Threading.Thread> threadDictionary = new Dictionary<string, System.Threading.Thread>();
        
        /// <summary>
        /// Holds the WCF host opened in StartService, with one WCFServer instance serving every
        /// call.
        /// </summary>
        public ServiceHost serviceHost = null;

        /// <summary>
        /// Counts failed initialisation attempts and decides the wording and log level in
        /// StartDelay_Elapsed.
        /// </summary>
        private int RetryCount = 0;

        internal Timer FileQueueMonitor;
        /// <summary>
        /// Drives ProcessApplications. ServiceInitialise enables it, and ReloadSettings disables it
        /// in debug mode.
        /// </summary>
        internal Timer ApplicationProcessMonitor;
        /// <summary>
        /// The importer recheck and cleanup intervals from configuration are applied to
        /// FileImportManager's own timers, not to these fields.
        /// </summary>
        internal Timer ImporterCheck;
        /// <summary>
        /// Fires once after start, because its handler switches it off, and fires again every five
        /// seconds while initialisation keeps failing.
        /// </summary>
        internal Timer StartDelay;
        internal Timer ImporterCleanupTimer;

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// When run interactively, the service bypasses the service control manager: it starts,
        /// blocks on console input, then calls OnStop, so the same code can be debugged from a
        /// console.
        /// </summary>
        public static void Main(string[] args) {
            MonitorProService myService = new MonitorProService();

            //If running in user interactive mode (i.e. debugging) then run the Start method directly
            //otherwise run using the service run methods
            if (Environment.UserInteractive) {
                myService.OnStart(args);
                Console.WriteLine("Press any key to stop program");
                Console.Read();
                myService.OnStop();
            } else {
                // Blocks until the service control manager stops the service.
                ServiceBase.Run(myService);
            }
        }

        public MonitorProService() {
            //required by the windows desginer
            InitializeComponent();
        }

        /// <summary>
        /// Only the WCF host is opened synchronously; the rest of start-up runs from the StartDelay
        /// timer so OnStart returns promptly. An exception while opening the host propagates out
        /// and fails the start.
        /// </summary>
        protected override void OnStart(string[] args) {
            StartService();
        }

        /// <summary>
        /// Opens the WCF host, then creates the start-delay and application timers. Only StartDelay
        /// is enabled here; ServiceInitialise enables the application timer later.
        /// </summary>
        public void StartService() {
            Logger.Write("=========================================");
            Logger.Write("Starting up Monitor Pro Service...");

            ConfigFile = new ConfigFile();

            // The TCP address uses the configured port, while the HTTP base address added next has
            // a fixed port of 8181.
            string uri = string.Format("net.tcp://localhost:{0}/{1}", ConfigFile.TcpPort, "mps");
            Uri wcfUri = new Uri(uri);

            Logger.Write("Setting up WCF service at " + uri, LogLevel.Trace);
            List<Uri> UriList = new List<Uri>() { new Uri(uri), new Uri("http://localhost:8181/mps/") };
            WCFServer WCFServer = new WCFServer(this);

            // Passing an object rather than a type makes WCF serve every call with this one
            // WCFServer instance. WCF accepts this only when that class uses single instance
            // context mode and throws otherwise.
            serviceHost = new ServiceHost(WCFServer, UriList.ToArray());

            serviceHost.Open();
            Logger.Write(string.Format("The WCF server Is ready at {0}.", wcfUri), LogLevel.Trace);

            // InitializeComponent created these two timers but never enabled them. Replacing them
            // here means the handlers fire only from these new instances.
            StartDelay = new Timer();
            StartDelay.Elapsed += new System.Timers.ElapsedEventHandler(this.StartDelay_Elapsed);

            ApplicationProcessMonitor = new Timer();
            ApplicationProcessMonitor.Elapsed += new System.Timers.ElapsedEventHandler(this.ApplicationProcessMonitor_Elapsed);

            ((System.ComponentModel.ISupportInitialize)(this.StartDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ApplicationProcessMonitor)).BeginInit();
            
            StartDelay.Interval = 1000;
            ApplicationProcessMonitor.Interval = 6000;

            ((System.ComponentModel.ISupportInitialize)(this.StartDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ApplicationProcessMonitor)).EndInit();

            // Fires after one second.
            StartDelay.Enabled = true;
        }

        /// <summary>
        /// On failure it retries only when at least one database was loaded; with no databases
        /// configured it stops and waits for a Reinitialise command. Example: the third failure
        /// logs "retry attempt 3" at Warn, and the next attempt's message ends with three dots.
        /// From the fifth failure on, the level is Error.
        /// </summary>
        public void StartDelay_Elapsed(object sender, System.Timers.ElapsedEventArgs e) {
            StartDelay.Enabled = false;
            if (RetryCount == 0) {
                Logger.Write("Service Initialising");
            } else {
                Logger.Write("Service attempting to initialise" + Strings.StrDup(RetryCount, "."));
            }

            if (ServiceInitialise()) {
                StartDelay.Enabled = false;
                Logger.Write("Service successfully initialised");
            } else {
                if (myDatabaseList.Count > 0) {
                    RetryCount += 1;
                    Logger.Write("Unable to connect to databases, retry attempt " + RetryCount, RetryCount < 5 ? LogLevel.Warn : LogLevel.Error);
                    StartDelay.Enabled = true;
                    // The interval is changed after the timer is re-enabled. Setting Interval on
                    // an enabled System.Timers.Timer restarts its countdown, so the next attempt
                    // comes five seconds from here.
                    StartDelay.Interval = 5000; //5 seconds
                }
            }
        }

        /// <summary>
        /// Returns true only when at least one loaded database has no login issues. It returns
        /// false when no databases load, when all have login issues, or on an exception;
        /// StartDelay_Elapsed retries whenever the list is non-empty.
        /// </summary>
        public bool ServiceInitialise() {

            Logger.Write("ServiceInitialise started", LogLevel.Trace);
            // Reads the ConfigFile from before the reload on the next lines.
            Logger.Write("UseDesktopImporter is set to " + ((ConfigFile.UseDesktopImporter == true) ? "True" : "False"), LogLevel.Info);
            // Stops any pending retry when this is called from a Reinitialise custom command.
            StartDelay.Enabled = false;
            try {
                ConfigFile = new ConfigFile();

                // Enabled before ReloadSettings so that debug mode, which is checked there, can
                // switch it back off.
                ApplicationProcessMonitor.Enabled = true;
                ReloadSettings();

                // The manager receives a separately constructed ConfigFile rather than the static
                // one, along with the connections and database list built by ReloadSettings.
                FileImportManager = new FileImportManager(myConnections, myDatabaseList, new ConfigFile());
                FileImportManager.InitialiseServiceStatus();
                
                if (myDatabaseList.Count > 0) {
                    // The intervals are set only once databases exist. A zero or negative interval
                    // makes the timer throw; the exception is caught below and the method returns
                    // false.
                    SetImporterRecheckTime();
                    SetImporterCleanupIntervalTime();
                    FileImportManager.ShutdownRequested = false;

                    // One database that can be logged into is enough to count as initialised.
                    if (myDatabaseList.Any(db => db.LoginIssues == false )) {
                        
                        isInitialised = true;

                        FileImportManager.RecheckImporters();

                        MPService.Common.BOL.EF_Repositories.ServiceStatusRepository serviceStatusRepo = new MPService.Common.BOL.EF_Repositories.ServiceStatusRepository();
                        serviceStatusRepo.InitialiseServiceStatus(myDatabaseList);

                        return true;
                    }
                }
                
                // Reached when no databases loaded or all have login issues. The flag is still set
                // even though the call reports failure.
                isInitialised = true;
                return false;
            } catch (Exception ex) {
                Logger.Write("Error in OnStart(): " + ex, LogLevel.Error);
                return false;
            }

        }

        /// <summary>
        /// Converts minutes to milliseconds for the manager's cleanup timer. Example: 15 minutes
        /// gives 15 * 60 * 1000 = 900000 ms. The product is an int, so values above 35791 minutes
        /// overflow.
        /// </summary>
        private void SetImporterCleanupIntervalTime() {
            if (Information.IsNumeric(ConfigFile.ImporterCleanupIntervalInMinutes)) {
                int intervalTime = ConfigFile.ImporterCleanupIntervalInMinutes * 60 * 1000; //minute to ms
                FileImportManager.ImporterCleanupTimer.Interval = intervalTime;
                Logger.Write(string.Format("Importer cleanup interval set to {0} minutes", ConfigFile.ImporterCleanupIntervalInMinutes));
            } else {
                FileImportManager.ImporterCleanupTimer.Interval = 60000; // default to 60 seconds
                Logger.Write("Unable to determine importer cleanup interval time, defaulting to 60 seconds");
            }
        }

        /// <summary>
        /// Uses the same conversion for the manager's importer check timer. Example: 2 minutes
        /// gives 120000 ms.
        /// </summary>
        private void SetImporterRecheckTime() {
            if (Information.IsNumeric(ConfigFile.ImporterRecheckInMinutes)) {
                int giveBackTime = ConfigFile.ImporterRecheckInMinutes * 60 * 1000; //minute to ms
                FileImportManager.ImporterCheck.Interval = giveBackTime;
                Logger.Write(string.Format("Importer recheck set to {0} minutes", ConfigFile.ImporterRecheckInMinutes));
            } else {
                FileImportManager.ImporterCheck.Interval = 10000; // default to 10 seconds
                Logger.Write("Unable to determine importer recheck time, defaulting to 10 seconds");
            }
        }

        /// <summary>
        /// Only sets the shutdown flag and returns. External processes and email threads are not
        /// stopped here.
        /// </summary>
        protected override void OnStop() {
            Logger.Write("Request to shut down service received, waiting for existing items to complete.....");

            FileImportManager.ShutdownRequested = true;
        }

        /// <summary>
        /// Maps custom control codes from the ServiceCommand enum onto the same operations the
        /// timers run, so another program can trigger them on demand. Unknown codes and exceptions
        /// are logged and not rethrown.
        /// </summary>
        protected override void OnCustomCommand(System.Int32 command) {
            try {
                base.OnCustomCommand(command);
                
                switch (command) {
                    // Rebuilds configuration, databases and the import manager without restarting
                    // the process.
                    case (int)MPServiceCommon.ServiceCommand.Reinitialise:
                        ServiceInitialise();
                        break;

                    case (int)MPServiceCommon.ServiceCommand.ProcessFileQueue:
                        FileImportManager.ProcessFileQueue();
                        break;

                    case (int)MPServiceCommon.ServiceCommand.ProcessApps:
                        ProcessApplications();
                        break;

                    case (int)MPServiceCommon.ServiceCommand.RecheckImporters:
                        FileImportManager.RecheckImporters();
                        break;

                    case (int)MPServiceCommon.ServiceCommand.ImporterCleanup:
                        FileImportManager.ImporterCleanup();
                        break;

                    default:
                        Logger.Write(command.ToString() + "- Location: OnCustomCommand()", LogLevel.Error);
                        break;
                }

            } catch(Exception ex) {
                // Only the message is logged here, without the stack trace.
                Logger.Write(ex.Message + "- Location: OnCustomCommand()", LogLevel.Error);
            }
        }

        /// <summary>
        /// Forgets tracked external processes, rereads configuration and rebuilds the databases. In
        /// debug mode the application and import timers are disabled, so scheduled work stops until
        /// commands arrive.
        /// </summary>
        public void ReloadSettings() {
            try {
                Logger.Write("Reloading Service settings");
                // After this, processes still running from before are no longer checked for
                // duplicates, although their Exited handler still runs.
                myAppProcessList = new List<Process>();
                ConfigFile = new ConfigFile();
                
                if (ConfigFile.DebugMode) {
                    ApplicationProcessMonitor.Enabled = false;
                    // Null on the first initialisation, because ServiceInitialise creates the
                    // manager after this call.
                    if (FileImportManager != null) {
                        FileImportManager.FileQueueMonitor.Enabled = false;
                        FileImportManager.ImporterCheck.Enabled = false;
                        FileImportManager.ImporterCleanupTimer.Enabled = false;
                    }
                }
                SetupDatabases();

            } catch (Exception ex) {
                Logger.Write("Error in ReloadSettings():" + ex, LogLevel.Error);
            }
        }

        /// <summary>
        /// Chooses the source of databases. Enterprise mode reads gateways from configuration.
        /// Otherwise the configured connection file is used, with a search of standard folders when
        /// that path does not exist.
        /// </summary>
        public void SetupDatabases() {
            try {
                if (ConfigFile.EnterpriseMode) {
                    Logger.Write("Starting in Enterprise mode", LogLevel.Info);
                    SetupFromGatewayDatabases();
                } else {
                    if (!string.IsNullOrEmpty(ConfigFile.ConnectionFile)) {
                        Logger.Write("Starting in connection file mode using file:" + ConfigFile.ConnectionFile, LogLevel.Info);
                        
                        if (System.IO.File.Exists(ConfigFile.ConnectionFile)) { 
                            SetupDatabasesFromConnectionFile();
                        } else {
                            //database file does not exist
                            SearchForDefaultConnectionFile();
                        }

                    } else {
                        Logger.Write("Connection file mode is set but no valid Connection file setting is present", LogLevel.Warn);
                    }

                }
            } catch ( Exception ex ) {
                Logger.Write(ex.Message + "- Location: SetupDatabasesFromConnectionFile()", LogLevel.Error);
            }
        }

        /// <summary>
        /// A blank stored password is passed as an empty string; any other value is decrypted
        /// first. When the file holds no connections, the existing database list is left unchanged.
        /// </summary>
        public void SetupDatabasesFromConnectionFile() {
            try {

                var sPassword = "";
                string encryptedPassword = "";
                encryptedPassword = ConfigFile.ConnectionPassword;
                if (string.IsNullOrWhiteSpace(encryptedPassword)) {
                    sPassword = "";
                } else {
                    sPassword = Convert.ToString(Encryptor.Decrypt(encryptedPassword));
                }

                myConnections = new ConnectionFile(ConfigFile.ConnectionFile, "", ConfigFile.ConnectUsingWinAuth, ConfigFile.ConnectionUserName, sPassword);
                Logger.Write("Connection file contains " + Convert.ToString(myConnections.Count) + " database connection(s)");

                if (myConnections.Count > 0) {
                    Logger.Write("Connecting to database(s) to obtain list of folders to watch");
                    // Reset before SetupDatabaseObjects, which only appends.
                    myDatabaseList = new List<MP5Database>();
                    SetupDatabaseObjects();
                    Logger.Write("Finished setting up databases", LogLevel.Trace);
                    if (this.FileImportManager != null) {
                        this.FileImportManager.RecheckImporters();
                    }
                } else {
                    Logger.Write("No database(s) in the connection file, please add one!", LogLevel.Warn);
                }
            } catch (Exception ex) {
                Logger.Write("Error in SetupDatabasesFromConnectionFile(): " + ex, LogLevel.Error);
            }

        }

        /// <summary>
        /// Builds one ConnectionFile from all gateway entries. Entries missing a server or database
        /// name are logged and skipped. A WinAuth value that bool.Parse rejects aborts the loop
        /// into the catch, so SetupDatabaseObjects is not reached.
        /// </summary>
        public void SetupFromGatewayDatabases() {

            // Cleared before the empty-gateway check, so with no gateways the list stays empty.
            myDatabaseList = new List<MP5Database>();
            // & evaluates both sides. EnterpriseMode is already true when SetupDatabases calls
            // this method.
            if (ConfigFile.EnterpriseMode == true & ConfigFile.GatewayDatabaseList.Count == 0) {
                Logger.Write("No gateway databases have been configured, please add one!", LogLevel.Warn);
                return;
            } else {
                Logger.Write(string.Format("{0} Gateway Databases have been configured", ConfigFile.GatewayDatabaseList.Count));
            }

            try {
                bool isNewConnectionFileNeeded = true;
                string server;
                string database;
                bool winAuth;
                string userName;
                string sPassword;
                string encryptedPassword;

                foreach (var gatewayDatabase in ConfigFile.GatewayDatabaseList) {
                    server = "";
                    database = "";
                    sPassword = "";
                    userName = "";
                    encryptedPassword = "";
                    winAuth = false;

                    server = ConfigFile.GatewayDBSettings(gatewayDatabase, "ServerName");
                    database = ConfigFile.GatewayDBSettings(gatewayDatabase, "DatabaseName");
                    winAuth = bool.Parse(ConfigFile.GatewayDBSettings(gatewayDatabase, "WinAuth"));
                    userName = ConfigFile.GatewayDBSettings(gatewayDatabase, "UserName");
                    encryptedPassword = ConfigFile.GatewayDBSettings(gatewayDatabase, "Password");


                    if (!string.IsNullOrWhiteSpace(encryptedPassword)) {
                        sPassword = Convert.ToString(Encryptor.Decrypt(encryptedPassword));
                    } else {
                        sPassword = "";
                    }

                    var logMessage = "Connecting to Gateway Database: " + database + " on " + server;
                    if (winAuth) {
                        logMessage = logMessage + " using WinAuth as " + Environment.UserName + " ";
                    } else {
                        logMessage = logMessage + " using SqlAuth as " + userName + " ";
                    }
                    Logger.Write(logMessage);

                    if (!(string.IsNullOrWhiteSpace(server)) & !(string.IsNullOrWhiteSpace(database))) {
                        ConnectToGatewayDatabase(server, database, winAuth, userName, sPassword, isNewConnectionFileNeeded);
                        // Cleared only after a usable entry, so a skipped first entry does not
                        // stop the next entry from creating the file.
                        isNewConnectionFileNeeded = false;
                    }
                } //end for each gateway database

                SetupDatabaseObjects();
                if (this.FileImportManager !=  null) {
                    this.FileImportManager.RecheckImporters();
                }
                
            } catch (Exception ex) {
                Logger.Write("Error in SetupFromGatewayDatabases():" + ex, LogLevel.Error);
            }
        }

        /// <summary>
        /// When isNewConnectionFileNeeded is true, the previous myConnections object is replaced.
        /// The constructor takes the database before the server, while AddGateway takes the server
        /// first.
        /// </summary>
        public void ConnectToGatewayDatabase(string server, string database, bool winAuth, string userName, string password, bool isNewConnectionFileNeeded) {
            try {
                
                //creates a new connection file with a gateway database in it
                if (isNewConnectionFileNeeded) {
                    myConnections = new ConnectionFile(database, server, winAuth, userName, password);
                } else {
                    //adds a new gateway database connection to the connection file
                    myConnections.AddGateway(server, database, winAuth, userName, password);
                }

            } catch (Exception ex) {
                Logger.Write(ex.Message + "- Location: ConnectToGatewayDatabase()", LogLevel.Error);
            }

        }

        /// <summary>
        /// Keeps only the file name from the configured path and looks for it first in a subfolder
        /// of the all-users profile folder, then in a fixed install folder. The first hit is
        /// written back to configuration and saved, so later starts use that path directly.
        /// Example: a missing configured path D:\old\conn.xml is retried as conn.xml in each of
        /// those folders.
        /// </summary>
        public void SearchForDefaultConnectionFile() {
            try {
                
                var fileOnly = System.IO.Path.GetFileName(ConfigFile.ConnectionFile);
                // If the variable is unset this is null, so Path.Combine throws and the catch
                // below logs it.
                var dataFolder = Environment.GetEnvironmentVariable("ALLUSERSPROFILE");
                dataFolder = System.IO.Path.Combine(dataFolder, "Monitor-Pro/Monitor-Pro 5");

                if (System.IO.File.Exists(System.IO.Path.Combine(dataFolder, fileOnly))) {
                    ConfigFile.ConnectionFile = System.IO.Path.Combine(dataFolder, fileOnly);
                    ConfigFile.Save();
                    SetupDatabasesFromConnectionFile();
                } else {
                    //file does not exist in the datafolder
                    var installFolder = @"C:\Program Files\Monitor Pro\Monitor-Pro 5\bin"; //Default location we install to
                    if (System.IO.File.Exists(System.IO.Path.Combine(installFolder, fileOnly))) {
                        ConfigFile.ConnectionFile = System.IO.Path.Combine(installFolder, fileOnly);
                        ConfigFile.Save();
                        SetupDatabasesFromConnectionFile();
                    } else {
                        //file does not exist in the install folder
                        Logger.Write("Connection file does not exist: " + ConfigFile.ConnectionFile, LogLevel.Warn);
                    }
                }

            } catch (Exception ex) {
                Logger.Write(ex.Message + "- Location: SearchForDefaultConnectionFile()", LogLevel.Error);
            }
        }

        /// <summary>
        /// Appends one MP5Database per connection. It then gives each database that logged in its
        /// own MP5Application objects for every configured application name, so status and handles
        /// are tracked per database. A failure on one connection skips only that connection. A
        /// failure while building applications, such as an Interval that int.Parse rejects, ends
        /// application set-up for all remaining databases.
        /// </summary>
        public void SetupDatabaseObjects() {
     
            if (myConnections != null && myConnections.Count > 0) {

                foreach (var dbinfo in myConnections.Connections) {
                   
                    try {
                        MP5Database database = new MP5Database {
                            DatabaseName = dbinfo.DatabaseName,
                            ServerName = dbinfo.ServerName,
                            DatabaseCS = dbinfo.ConnectionString,
                            IsGatewayDatabase = dbinfo.IsGatewayDatabase,
                            UserName = dbinfo.UserName,
                            WinAuth = dbinfo.WinAuth,
                            Password = dbinfo.Password,
                            LoginIssues = dbinfo.LoginIssues
                        };


                        myDatabaseList.Add(database);
                        
                        // Gateway databases are added without a log line;
                        // SetupFromGatewayDatabases already logged their connection.
                        if (database.IsGatewayDatabase == false) {
                            string logMessage = "Added database " + database.DatabaseName + " on server " + database.ServerName;
                            if (database.WinAuth) {
                                logMessage = logMessage + " using WinAuth as " + Environment.UserName + " ";
                            } else {
                                logMessage = logMessage + " using SqlAuth as " + database.UserName + " ";
                            }
                            Logger.Write(logMessage, LogLevel.Info);
                        }
                    } catch (Exception ex) {
                        Logger.Write(ex.Message, LogLevel.Error);
                    }
                }

                try {
                    List<string> appList = ConfigFile.ApplicationList;
                    foreach (MP5Database mp5Database in myDatabaseList) {
                        //only configure applications for databases we are connected to
                        if (mp5Database.LoginIssues == false) {

                            //add all defined apps to all databases
                            foreach (string appName in appList) {
                                MP5Application MP5App = new MP5Application();
                                MP5App.Name = appName;
                                // int.Parse throws for a missing or non-numeric interval, whereas
                                // Timeout falls back to 0.
                                MP5App.Interval = int.Parse(ConfigFile.AppData(appName, "Interval"));
                                var timeOut = ConfigFile.AppData(appName, "Timeout");
                                MP5App.TimeOut = Information.IsNumeric(timeOut) ? int.Parse(timeOut) : 0;
                                MP5App.Path = ConfigFile.AppData(appName, "Path");
                                // Exact string comparison: only "True" sets these flags, while
                                // "true" or "1" leave them false.
                                MP5App.GatewayOnly = ConfigFile.AppData(appName, "GatewayOnly") == "True";
                                MP5App.GatewayApp = ConfigFile.AppData(appName, "GatewayApp") == "True";
                                MP5App.InbuiltApp = MP5Application.eInbuiltApp.none;

                                // An application with no path can only be an inbuilt app; the
                                // InbuiltApp setting is checked first, then the name. Example: an
                                // entry named "MyEmailProcessor" with no path and no InbuiltApp
                                // setting becomes the email processor through the name match.
                                if (MP5App.Path.Trim() == string.Empty) {
                                    string inbuiltApp = "";
                                    inbuiltApp = ConfigFile.AppData(appName, "InbuiltApp");
                                    switch (inbuiltApp) {
                                        case ("EmailProcessor"):
                                            MP5App.InbuiltApp = MP5Application.eInbuiltApp.EmailProcessor;
                                            Logger.Write(string.Format("MPEmailProcessor has been added with time interval of {0} minutes.", MP5App.Interval));
                                            break;
                                        default: {
                                                // Only this name-based route registers a status item
                                                // through InBuiltProcessorInit; the explicit
                                                // EmailProcessor setting above does not.
                                                if (MP5App.Name.ToLower().Contains("emailprocessor")) {
                                                    //Set the inbuilt app if either error or left out because that is what we want
                                                    MP5App.InbuiltApp = MP5Application.eInbuiltApp.EmailProcessor;
                                                    Logger.Write(string.Format("MPEmailProcessor has been added with time interval of {0} minutes.", MP5App.Interval));

                                                    //Creates a serviceStatusItem for the MPEmailProcessor
                                                    MPService.Common.BOL.EF_Repositories.ServiceStatusRepository serviceStatusRepo = new MPService.Common.BOL.EF_Repositories.ServiceStatusRepository();
                                                    serviceStatusRepo.InBuiltProcessorInit(MP5App, mp5Database);
                                                    break;
                                                }
                                                Logger.Write(string.Format("Application entry {0} neither has a path to an executable to run, nor the name of a known inbuilt app.", appName));
                                                break;
                                            }
                                    }
                                }
                                MP5App.LastRun = DateTime.Now;

                                // Applications with neither a path nor an inbuilt type are
                                // dropped. A database gets the app when it is not a gateway and
                                // the app is not GatewayOnly, or when it is a gateway and the app
                                // is a GatewayApp; && and & bind tighter than ||. Example:
                                // GatewayApp=True with GatewayOnly=False attaches to both kinds of
                                // database.
                                if (MP5App.Path.Trim() != string.Empty || MP5App.InbuiltApp != MP5Application.eInbuiltApp.none) {
                                    if (mp5Database.IsGatewayDatabase == false && MP5App.GatewayOnly == false || mp5Database.IsGatewayDatabase & MP5App.GatewayApp == true) {
                                        Logger.Write(string.Format("Database {2} has Application {0} added with interval of {1} minutes", MP5App.Name, MP5App.Interval, mp5Database.DatabaseName));
                                        mp5Database.ApplicationList.Add(MP5App);
                                    }
                                }
                            }
                        } else {
                            Logger.Write(string.Format("Could not connect to database {0} on server {1}, skipping set up of applications to run against it", mp5Database.DatabaseName, mp5Database.ServerName), LogLevel.Warn);
                        }
                    }
                } catch (Exception ex) {
                    Logger.Write(ex.Message + "- Location: SetupDatabaseObjects()", LogLevel.Error);
                }
            } 
        }

        /// <summary>
        /// System.Timers.Timer raises this on a thread-pool thread every six seconds once enabled,
        /// so a slow tick can overlap the next one.
        /// </summary>
        public void ApplicationProcessMonitor_Elapsed(object sender, System.Timers.ElapsedEventArgs e) {
            try {
                ProcessApplications();
            } catch (Exception ex) {
                Logger.Write(ex.Message + "- Location: ApplicationProcessMonitor_Elapsed()", LogLevel.Error);
            }
        }

        /// <summary>
        /// Takes the first database with this name and the first app with this name in it; a
        /// missing one causes a NullReferenceException that is logged below. External apps start as
        /// child processes unless the same executable is already tracked with identical arguments.
        /// The email processor runs on its own thread, only for gateway databases, one per
        /// connection string; other inbuilt cases do nothing.
        /// </summary>
        public static void RunApplication(string appName, string dbName) {
            try {
                var database = myDatabaseList.FirstOrDefault(x => x.DatabaseName == dbName);
                var appToRun = database.ApplicationList.FirstOrDefault(x => x.Name == appName);

                //External Applications
                if (appToRun.InbuiltApp == MP5Application.eInbuiltApp.none) {
                    bool isDuplicate = false;

                    // Must be built exactly like the launch arguments below, because duplicates
                    // are found by comparing whole argument strings. Example: a WinAuth database
                    // with no meiFile gives "/SERVER=s /DATABASE=d /WINAUTH".
                    string meiFileComparison = "";
                    if (!string.IsNullOrEmpty(database.meiFile)) {
                        if (database.WinAuth) {
                            meiFileComparison = string.Format("/CONN={0} /WINAUTH", database.meiFile);
                        } else {
                            meiFileComparison = string.Format("/CONN={0} /USER={1} /PASSWORD={2}", database.meiFile, database.UserName, database.Password);
                        }
                    } else {
                        if (database.WinAuth) {
                            meiFileComparison = string.Format("/SERVER={0} /DATABASE={1} /WINAUTH", database.ServerName, database.DatabaseName);
                        } else {
                            meiFileComparison = string.Format("/SERVER={0} /DATABASE={1} /USER={2} /PASSWORD={3}", database.ServerName, database.DatabaseName, database.UserName, database.Password);
                        }
                    }

                    foreach (Process proc in myAppProcessList) {
                        if (proc.StartInfo.Arguments == meiFileComparison && proc.StartInfo.FileName == appToRun.Path) {
                            isDuplicate = true;
                            break;
                        }
                    }

                    if (!isDuplicate) {
                        Process proc = new Process();
                        // Exited is raised only when EnableRaisingEvents is set. It calls
                        // AppProcessEnd, which matches the app by the handle stored below.
                        proc.EnableRaisingEvents = true;
                        proc.Exited += AppProcessEnd;
                        proc.StartInfo.FileName = appToRun.Path;

                        if (!string.IsNullOrEmpty(database.meiFile)) {
                            if (database.WinAuth) {
                                proc.StartInfo.Arguments = string.Format("/CONN={0} /WINAUTH", database.meiFile);
                            } else {
                                proc.StartInfo.Arguments = string.Format("/CONN={0} /USER={1} /PASSWORD={2}", database.meiFile, database.UserName, database.Password);
                            }
                        } else {
                            if (database.WinAuth) {
                                proc.StartInfo.Arguments = string.Format("/SERVER={0} /DATABASE={1} /WINAUTH", database.ServerName, database.DatabaseName);
                            } else {
                                proc.StartInfo.Arguments = string.Format("/SERVER={0} /DATABASE={1} /USER={2} /PASSWORD={3}", database.ServerName, database.DatabaseName, database.UserName, database.Password);
                            }
                        }

                        proc.Start();
                        // Running status keeps ProcessApplications from launching this app again
                        // until AppProcessEnd sets it back to Idle.
                        appToRun.Status = MP5Application.eAppStatus.Running;
                        appToRun.ProcessHandle = proc.Handle;
                        myAppProcessList.Add(proc);

                        Logger.Write(string.Format("{0} is executing against database {1}.", appToRun.Name, database.DatabaseName), LogLevel.Info);
                        
                        MPService.Common.BOL.EF_Repositories.ServiceStatusRepository serviceStatusRepo = new MPService.Common.BOL.EF_Repositories.ServiceStatusRepository();
                        serviceStatusRepo.UpdateServiceStatus(appToRun, database);
                    }
                    
                } else {
                    //Inbuilt Applications
                    if (appToRun.InbuiltApp == MP5Application.eInbuiltApp.EmailProcessor && database.IsGatewayDatabase) {
                        bool isDuplicate = false;
                        // Checking and reserving the key under one lock means two overlapping
                        // timer ticks cannot both start a processor for the same connection
                        // string.
                        lock (threadDictionary) {
                            if (threadDictionary.ContainsKey(MP5Application.eInbuiltApp.EmailProcessor + database.DatabaseCS)) {
                                isDuplicate = true;
                            } else {
                                // The key is taken before the thread starts, so a thread that
                                // ends at once removes it rather than leaving it behind.
                                threadDictionary.Add(MP5Application.eInbuiltApp.EmailProcessor + database.DatabaseCS, null);
                            }
                        }

                        // This method does not change the email processor's status, so the
                        // dictionary entry is what prevents a new thread on each tick while one is
                        // running.
                        if (!isDuplicate) {

                            List<string> gatewayDatabaseConnectionStrings = new List<string>();
                            // A single-entry list, so index 0 in the thread and in
                            // InbuiltAppThreadEnd is this database's connection string, matching
                            // the dictionary key.
                            gatewayDatabaseConnectionStrings.Add(database.DatabaseCS);
                            System.Threading.Thread TheDownloadEmailsForEachDatabaseAndProcessRulesThread = DownloadEmailsForEachDatabaseAndProcessRulesThread(gatewayDatabaseConnectionStrings);
                            
                            lock (threadDictionary) {
                                // This entry is what stops a second email processor thread
                                // starting for the same gateway connection string.
                                // InbuiltAppThreadEnd removes it in its finally block when the
                                // thread finishes, which may already have happened.
                                if (threadDictionary.ContainsKey(MP5Application.eInbuiltApp.EmailProcessor + database.DatabaseCS)) {
                                    threadDictionary[MP5Application.eInbuiltApp.EmailProcessor + database.DatabaseCS] = TheDownloadEmailsForEachDatabaseAndProcessRulesThread;
                                }
                            }
                        }
                    }
                } 
            } catch (Exception ex) {
                Logger.Write("Error in Run Application() - " + ex, LogLevel.Error);
            }
        }

        /// <summary>
        /// Starts the worker, then extracts server and database names from the first connection
        /// string only for the log line. Each start index points just past "Source=" or "Catalog=",
        /// and the value runs to the next ';'. Example: "Data Source=srv;Initial Catalog=db;" gives
        /// start 12, ';' at 15, length 3, "srv"; the catalog starts at 32 with ';' at 34, giving
        /// "db".
        /// </summary>
        public static System.Threading.Thread DownloadEmailsForEachDatabaseAndProcessRulesThread( List<string> gatewayConnectionStrings ) {
            System.Threading.Thread TheDownloadEmailsForEachDatabaseAndProcessRulesThread = new System.Threading.Thread(delegate () { EmailProcessorThreadStartup(gatewayConnectionStrings); });
            TheDownloadEmailsForEachDatabaseAndProcessRulesThread.Start();

            //Get the server and database names
            int startIndex = 0;
            int endIndex = 0;
            int length = 0;
            int startIndex2 = 0;
            int endIndex2 = 0;
            int length2 = 0;
            string serverName;
            string databaseName;
            string sourceString = "Source=";
            string catalogString = "Catalog=";

            startIndex = gatewayConnectionStrings[0].IndexOf(sourceString) + 1 + sourceString.Length - 1;
            // Without a ';' after the value, IndexOf returns -1, the length goes negative and
            // Substring throws. The thread has already started and still removes its key when it
            // ends, while RunApplication logs the exception.
            endIndex = gatewayConnectionStrings[0].IndexOf(";", (startIndex - 1));
            length = (endIndex - startIndex);
            startIndex2 = gatewayConnectionStrings[0].IndexOf(catalogString) + 1 + catalogString.Length - 1;
            endIndex2 = gatewayConnectionStrings[0].IndexOf(";", (startIndex2 - 1));
            length2 = (endIndex2 - startIndex2);
            serverName = gatewayConnectionStrings[0].Substring(startIndex, length);
            databaseName = gatewayConnectionStrings[0].Substring(startIndex2, length2);

            Logger.Write(string.Format("MPEmailProcessor started for {0} on {1}", databaseName, serverName), LogLevel.Debug);

            return TheDownloadEmailsForEachDatabaseAndProcessRulesThread;

        }

        /// <summary>
        /// Runs on the worker thread: downloads mail, applies rules and records the start in the
        /// service status. It then calls InbuiltAppThreadEnd after both success and a caught
        /// exception, so the dictionary key is released.
        /// </summary>
        public static void EmailProcessorThreadStartup(List<string> gatewayConnectionStrings) {
            Logger.Write("MPEmailProcessor has started running", LogLevel.Info);
            
            Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();

            try {
                EmailProcessor TheEmailProcessor = new EmailProcessor();
                TheEmailProcessor.DownloadEmailsForEachDatabase(gatewayConnectionStrings);
                TheEmailProcessor.ProcessRules(gatewayConnectionStrings);

                MPService.Common.BOL.EF_Repositories.ServiceStatusRepository serviceStatusRepo = new MPService.Common.BOL.EF_Repositories.ServiceStatusRepository();
                serviceStatusRepo.UpdateServiceStatusInbuiltStart("MPEmailProcessor", gatewayConnectionStrings);

            } catch (Exception ex) {
                //We shouldn't be getting many exceptions because the detailed processing should be getting logged already. 
                //Things like log is not created, or compile error. 
                Logger.Write(ex.InnerException?.ToString() ?? ex.ToString());
            }

            MonitorProService.InbuiltAppThreadEnd(MP5Application.eInbuiltApp.EmailProcessor, gatewayConnectionStrings[0], stopWatch);
        }

        /// <summary>
        /// Resets every app, on databases with this exact connection string, whose inbuilt type
        /// matches or whose name contains "emailprocessor" in any case. It records completion and
        /// logs the elapsed time. The finally block removes a key built the same way as in
        /// RunApplication, the enum name plus the connection string, so the two must stay in step.
        /// </summary>
        public static void InbuiltAppThreadEnd(MP5Application.eInbuiltApp inbuiltApp, string connectionString, Stopwatch stopWatch) {
            try {
                //get the application running our process and set the message.
                foreach (MP5Database database in myDatabaseList) {
                    if (database.DatabaseCS != connectionString) {
                        continue;
                    }
                    foreach (MP5Application app in database.ApplicationList) {
                        if (app.InbuiltApp == inbuiltApp || app.Name.ToLower().Contains("emailprocessor")) {    
                            app.ThreadId = 0;
                            app.Status = MP5Application.eAppStatus.Idle;
                            app.LastRun = DateTime.Now;

                            // When more than one app matches, the first Stop freezes the time and
                            // later matches report the same value.
                            stopWatch.Stop();

                            EmailProcessorRepository oClient = new EmailProcessorRepository();
                            oClient.AddCompletedLogEntryToGatewayAndMP(connectionString, DateTime.Now);

                            MPService.Common.BOL.EF_Repositories.ServiceStatusRepository serviceStatusRepo = new MPService.Common.BOL.EF_Repositories.ServiceStatusRepository();
                            serviceStatusRepo.UpdateServiceStatusInbuiltEnd(app, stopWatch, database);
                                
                            Logger.Write(string.Format("{0} finished running against database {1}. Time Elapsed {2}", app.Name, database.DatabaseName, stopWatch.Elapsed), LogLevel.Info);
                        }
                    }
                }
            } catch (Exception ex) {
                Logger.Write(ex + "- Location: InbuiltAppThreadEnd()", LogLevel.Error);
            } finally {
                lock (threadDictionary) {
                    threadDictionary.Remove(inbuiltApp + connectionString);
                }
            }
        }

        /// <summary>
        /// First calls ProcessManager.CleanApplicationProcessList with the shared lists, then
        /// starts each Idle app whose NextRun has passed. Example: an app with NextRun at 10:00 is
        /// started by a tick at 10:00:03, while a Running app is skipped however overdue it is.
        /// </summary>
        private void ProcessApplications() {

            try {
                ProcessManager.CleanApplicationProcessList(myDatabaseList, myAppProcessList);
                
                foreach (MP5Database mp5Database in myDatabaseList) {
                    foreach (MP5Application mp5App in mp5Database.ApplicationList) {
                        if (mp5App.Status == MP5Application.eAppStatus.Idle) {
                            if (DateTime.Now > mp5App.NextRun) {
                                RunApplication(mp5App.Name, mp5Database.DatabaseName);
                            }
                        }
                    }
                }

            } catch(Exception ex) {
                Logger.Write(ex.Message + "- Location: ProcessApplications()", LogLevel.Error);    
            }
        }
        
        /// <summary>
        /// Raised when a child process exits. It finds the app by the handle stored in
        /// RunApplication, sets it to Idle with LastRun set to now, logs the run time in seconds
        /// and records the end. This handler does not remove the process from myAppProcessList.
        /// </summary>
        public static void AppProcessEnd(object sender, System.EventArgs e) {

            try {
                Process proc = sender as Process;
                if (proc == null) return;

                //get the application running our process and set the message.
                foreach (MP5Database x in myDatabaseList) {
                    foreach (MP5Application app in x.ApplicationList) {
                        if (app.ProcessHandle == proc.Handle) {
                            //we are assuming this is running in a different thread to the code that launched the app
                            app.ProcessHandle = IntPtr.Zero;
                            app.Status = MP5Application.eAppStatus.Idle;
                            app.LastRun = DateTime.Now;

                            Logger.Write(string.Format("{0} finished running against database {1}. Handle={2}. TimeTaken={3} seconds", app.Name, x.DatabaseName, proc.Handle, DateAndTime.DateDiff(DateInterval.Second, proc.StartTime, proc.ExitTime)), LogLevel.Info);
                            
                            MPService.Common.BOL.EF_Repositories.ServiceStatusRepository serviceStatusRepo = new MPService.Common.BOL.EF_Repositories.ServiceStatusRepository();
                            serviceStatusRepo.UpdateServiceStatusEnd(app, x, proc);
                        }
                    }
                }
            } catch (Exception ex) {
                Logger.Write("Error in AppProcessEnd()" + ex, LogLevel.Error);
            }
        }

        /// <summary>
        /// Disposes the designer container when one is present, and always calls the base Dispose
        /// in the finally block.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "serviceHost")]
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing) {
            try {
                if (disposing && (components != null)) {
                    components.Dispose();
                }
            } finally {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Creates all five timers and sets the service name. Of these timers, only the cleanup
        /// timer is enabled here, and StartService later replaces StartDelay and
        /// ApplicationProcessMonitor with new instances.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent() {
            
            FileQueueMonitor = new System.Timers.Timer();
            
            ApplicationProcessMonitor = new System.Timers.Timer();
            ApplicationProcessMonitor.Elapsed += new System.Timers.ElapsedEventHandler(this.ApplicationProcessMonitor_Elapsed);

            ImporterCheck = new System.Timers.Timer();
            StartDelay = new System.Timers.Timer();
            StartDelay.Elapsed += new System.Timers.ElapsedEventHandler(this.StartDelay_Elapsed);
            
            ImporterCleanupTimer = new System.Timers.Timer();

            ((System.ComponentModel.ISupportInitialize)(this.FileQueueMonitor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ApplicationProcessMonitor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImporterCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImporterCleanupTimer)).BeginInit();
            
            FileQueueMonitor.Interval = 5000;
            ApplicationProcessMonitor.Interval = 6000;
            ImporterCheck.Interval = 10000;
            StartDelay.Interval = 1000;
            ImporterCleanupTimer.Enabled = true;
            ImporterCleanupTimer.Interval = 60000;
            
            ServiceName = "MonitorProService";

            ((System.ComponentModel.ISupportInitialize)(this.FileQueueMonitor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ApplicationProcessMonitor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImporterCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImporterCleanupTimer)).EndInit();
        }
    }
}
