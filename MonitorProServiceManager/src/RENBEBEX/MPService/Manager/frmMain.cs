/*
 * Runs the tray-resident Windows Forms manager for a Windows service. It watches the service
 * through a ServiceController, talks to it over a WCF net.tcp proxy, and shows its databases, file
 * import queue and log messages. Startup runs the constructor (configuration, proxy, controller)
 * and then Form_Load (settings reload, repair of the importer and connection-file paths). Two
 * 3-second timers drive the rest: TimerStatus refreshes the tray icon, buttons and idle count, and
 * TimerEventRefresh starts a BackgroundWorker. The worker reads log lines and builds the
 * file-queue node off the UI thread, handing them through _newEvents and _treeNodeObjectList to
 * RunWorkerCompleted.
 */
using RENBEBEX.MPService.Common;
using MonitorProServiceManager;
using MPServiceCommon;
using NLog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Security;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;

namespace RENBEBEX.MPService.Manager
{
    public partial class frmMain : Form
    {
        private const int _autoShutdownMinutes = 30; //after this time, exit the manager app

        /// <summary>
        /// Upper bound, in seconds, that RestartService waits for the service to reach Stopped
        /// before giving up and skipping the restart.
        /// </summary>
        private const int WAIT_FOR_SHUTDOWN_IN_SECONDS = 30;
        /// <summary>
        /// Relative to the folder of ConfigFile.ConfigFilePath; BackgroundWorker1_DoWork combines
        /// the two to find the log file it parses.
        /// </summary>
        private const string _logFileName = @"logs\monitorproservice.log";
        /// <summary>
        /// Created lazily and set back to null when the service cannot be queried; several methods
        /// treat null as a missing service and show the warning state.
        /// </summary>
        private ServiceController _serviceController;
        /// <summary>
        /// Idle limit in TimerStatus ticks: with the designer's 3000 ms interval, 600 ticks is 1800
        /// s, about 30 minutes without mouse movement before the app exits.
        /// </summary>
        private const int _finalCountdownFinish = 600;
        /// <summary>
        /// Replaced with a fresh instance on every reload, so code should read it at the point of
        /// use rather than keep an older reference.
        /// </summary>
        public static ConfigFile ConfigFile;
        /// <summary>
        /// Position markers handed to each LogFileParser and copied back from it after each read,
        /// so successive worker runs carry on from where the previous one stopped.
        /// </summary>
        private DateTime _lastDisplayLogTime;
        /// <summary>
        /// Counts TimerStatus ticks since the last mouse movement; UserActivity sets it back to 0.
        /// </summary>
        private int _finalCountdown;
        private readonly NLog.Logger _logger;
        private int _lastDisplayLogNumber;
        /// <summary>
        /// Proxy created from _channelFactory; rebuilt by initializeWCFServiceEndPoint and, once
        /// faulted, by RestartWCFConnectionIfNecessary.
        /// </summary>
        private IWCFServer _serverService;
        private ChannelFactory<IWCFServer> _channelFactory;
        /// <summary>
        /// Filled on the worker thread in BackgroundWorker1_DoWork and drained on the UI thread in
        /// RunWorkerCompleted; the IsBusy check in TimerEventRefresh_Tick keeps only one worker run
        /// in flight.
        /// </summary>
        private readonly List<ListViewItem> _newEvents = new List<ListViewItem>();
        private readonly List<TreeNode> _treeNodeList = new List<TreeNode>();
        /// <summary>
        /// Holds the file-queue root node built by UpdateTreeNodes until
        /// UpdatingTreeviewListOfFilesToImport moves it into tvwFileQueue and clears the list.
        /// </summary>
        private readonly List<TreeNode> _treeNodeObjectList = new List<TreeNode>();
        /// <summary>
        /// Kept so an open configuration window is reused; btnOpenConfigFile_Click makes a new one
        /// once hasBeenClosed is set.
        /// </summary>
        private frmConfigurationSettings _openConfig;
        private readonly ManageApps _manageApps;
        /// <summary>
        /// Path of the connection file, copied from ConfigFile.ConnectionFile and changed when
        /// CheckConnectionSetting or BrowseForConnectionFile finds a new location.
        /// </summary>
        public string mCLLocation;
        /// <summary>
        /// HResult of the last error shown by RunWorkerCompleted, so the same failure is not shown
        /// again every 3-second cycle.
        /// </summary>
        private long _backgroundWorker1RunWorkerCompletedLastError;
        /// <summary>
        /// Starts at 1 and counts completed worker runs; on reaching 20 the database tree is
        /// rebuilt and the count resets to 1.
        /// </summary>
        private int _backgroundWorker1RunWorkerCompletedCount = 1;

        /// <summary>
        /// Windows Forms and the common file dialogs need the UI thread to run in a single-threaded
        /// apartment.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The using block disposes the form, and through Dispose its controller, configuration
            // window and ManageApps dialog, once the message loop ends.
            using (var mainForm = new frmMain())
                Application.Run(mainForm);
        }

        /// <summary>
        /// Reloads the configuration, builds a new WCF proxy to the service on localhost at the
        /// configured TCP port with the path segment mps, then makes sure a ServiceController
        /// exists. It runs on construction, before each start or restart, and when the proxy is
        /// found faulted.
        /// </summary>
        private void initializeWCFServiceEndPoint()
        {

            // The binding's reader quotas allow 262144 bytes (256 KiB) per string, array or read,
            // and message and buffer sizes of 20,000,000 bytes, well above the 65,536-byte default
            // message size, so large database and queue replies are accepted.
            try
            {
                // Get any applications from the config file
                ConfigFile = new ConfigFile();
                // Set Binding objects to NetTcpBinding
                var binding = new NetTcpBinding
                {
                    ReaderQuotas = { MaxStringContentLength = 262144, MaxArrayLength = 262144, MaxBytesPerRead = 262144 },
                    MaxReceivedMessageSize = 20000000L,
                    MaxBufferSize = 20000000,
                    MaxBufferPoolSize = 20000000L
                };
                // Set endpoint addresses to addresses of other services
                var mEndpoint = new EndpointAddress(string.Format(CultureInfo.InvariantCulture, "net.tcp://localhost:{0}/{1}", ConfigFile.TcpPort, "mps"));

                // Close any existing connections
                if ((_channelFactory != null))
                {
                    // Closing a factory whose channel has faulted throws, so Abort is the fallback
                    // that tears it down without the graceful close.
                    try
                    {
                        _channelFactory.Close();
                    }
                    catch (Exception)
                    {
                        _channelFactory.Abort();
                    }
                }

                // Create new proxies for each service
                _channelFactory = new ChannelFactory<IWCFServer>(binding, mEndpoint);
                // No connection is made here; the proxy opens on its first service call.
                _serverService = _channelFactory.CreateChannel();


                try
                {
                    // An existing controller is kept; a new one is made only on the first call or
                    // after a failed probe set it to null.
                    if (_serviceController is null)
                    {
                        _serviceController = new ServiceController("MonitorProService");
                        try
                        {
                            // Reading Status queries the service control manager, which throws if
                            // no service of that name is installed; the value itself is discarded.
                            var x = _serviceController.Status.ToString("g");
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("Unable to connect to service 'MonitorProService', please ensure that it is correctly installed.");
                            // Null marks the service as unavailable; RefreshNotificationIcon tries
                            // again on each tick and shows the warning icon until it succeeds.
                            _serviceController = null;
                        }
                    }
                }
                catch (Exception err)
                {
                    MessageBox.Show(err.Message);
                }

            }
            catch (Exception err)
            {
                // Reached when the configuration cannot be loaded or the endpoint cannot be built;
                // ConfigFile then keeps its previous value, which is null on the first call.
                MessageBox.Show("Error communicating with MonitorProService: " + err.Message);
            }
        }

        /// <summary>
        /// Order matters: ManageApps is created before the controls, the handlers the designer does
        /// not wire are attached after InitializeComponent, and ConfigFile and the proxy are set up
        /// before Form_Load reads them.
        /// </summary>
        public frmMain()
        {
            _logger = LogManager.GetCurrentClassLogger();
            this._manageApps = new ManageApps(this);

            InitializeComponent();

            this.BackgroundWorker1.DoWork += this.BackgroundWorker1_DoWork;
            this.BackgroundWorker1.RunWorkerCompleted += this.BackgroundWorker1_RunWorkerCompleted;
            tvwDatabaseDetails.NodeMouseClick += this.tvwDatabaseDetails_NodeMouseClick;
            ctxApplication.Opening += this.ctxApplication_Opening;
            this.initializeWCFServiceEndPoint();

            // Fixed build label shown in the status strip.
            svnRevision.Text = "2.12.0 built on 2025-02-10T14:42:40";
        }

        /// <summary>
        /// Turns a user close from the title bar into hiding the window, leaving the tray icons
        /// running; closes for other reasons, such as Application.Exit from the tray menu or the
        /// idle timer, are not cancelled.
        /// </summary>
        public void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                Visible = false;
                // This next command is very important, when the cancel property of this event is set to true 
                // we stop the form from closing (used when minimizing to the system tray)
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Makes sure the importer executable named in ConfigFile.FileImporterPath exists, trying
        /// two fixed install folders and then a file dialog, and uses the folder it ends up in to
        /// relocate application executables. Changes are saved once at the end and followed by
        /// ReloadSettings(false), which restarts the service.
        /// </summary>
        private void CheckConfigFile()
        {
            try
            {
                bool changesMade = false;
                // Folder later searched for application executables; stays empty if the dialog is
                // cancelled, and then Path.Combine yields the bare file name, which File.Exists
                // resolves against the current directory.
                string sNewPath = "";

                // Only the file name is kept for probing, so a configured path from another drive
                // or folder can still be matched at the standard install locations.
                if (!System.IO.File.Exists(ConfigFile.FileImporterPath))
                {
                    string fileName = Path.GetFileName(ConfigFile.FileImporterPath);
                    if (System.IO.File.Exists(Path.Combine(@"C:\Program Files\Monitor Pro\Monitor-Pro 5\bin\", fileName)))
                    {
                        sNewPath = @"C:\Program Files\Monitor Pro\Monitor-Pro 5\bin\";
                        ConfigFile.FileImporterPath = Path.Combine(sNewPath, fileName);
                        changesMade = true;
                    }
                    else if (System.IO.File.Exists(Path.Combine(@"D:\Program Files\Monitor Pro\Monitor-Pro 5\bin\", fileName)))
                    {
                        sNewPath = @"D:\Program Files\Monitor Pro\Monitor-Pro 5\bin\";
                        ConfigFile.FileImporterPath = Path.Combine(sNewPath, fileName);
                        changesMade = true;
                    }
                    else
                    {
                        MessageBox.Show("An installation of MP Desktop is a requirement for the Monitor-Pro Service to function, and has not been located on this PC.\r\n\r\nPlease install MP Desktop (note that it does not need to be activated).  If it has been installed in a non-standard folder please browse to the file MP5 File Importer.exe", "MP5 Service", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        // Restricts the dialog to the exact importer file name.
                        FileDialog.Filter = "Executable files|MP5 File Importer.exe";
                        FileDialog.FileName = "";
                        string initfilePath = (ConfigFile.FileImporterPath);
                        // Pre-seeds the dialog with the configured folder when that folder still
                        // exists.
                        if (!string.IsNullOrEmpty(initfilePath))
                        {
                            if (Directory.Exists(Path.GetDirectoryName(initfilePath)))
                            {
                                FileDialog.InitialDirectory = Path.GetDirectoryName(initfilePath);
                            }

                            if (System.IO.File.Exists(initfilePath))
                            {
                                FileDialog.FileName = Path.GetFileName(initfilePath);
                            }
                            else
                            {
                                FileDialog.FileName = "";
                            }
                        }

                        // Cancel or an empty selection leaves the configuration unchanged and
                        // sNewPath empty.
                        if (FileDialog.ShowDialog() == DialogResult.OK && FileDialog.FileName != "")
                        {
                            sNewPath = Path.GetDirectoryName(FileDialog.FileName);
                            ConfigFile.FileImporterPath = FileDialog.FileName;
                            changesMade = true;
                        }

                    }
                }
                else
                {
                    // When the importer is where configured, its folder still serves as the place
                    // to look for moved applications.
                    sNewPath = Path.GetDirectoryName(ConfigFile.FileImporterPath);
                }


                // Blank entries in the application list are skipped.
                foreach (var item in ConfigFile.ApplicationList)
                {
                    if (item.Length > 0)
                    {
                        CheckAppLocation(item, sNewPath, ref changesMade);
                    }


                }
                // Saving once after all checks means one save and one service restart however many
                // items were relocated.
                if (changesMade)
                {
                    ConfigFile.Save();
                    ReloadSettings(false);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Reads one application's settings and, if its executable path no longer exists but a file
        /// of the same name is in sNewPath, points it there and saves the application entry.
        /// Interval is parsed strictly, so a missing or non-numeric value throws and is reported by
        /// the catch; an unparsable Timeout just becomes 0.
        /// </summary>
        private void CheckAppLocation(string App, string sNewPath, ref bool changesMade)
        {
            try
            {
                var mpApp = new MP5Application()
                {
                    Name = App,
                    Interval = int.Parse(ConfigFile.AppData(App, "Interval"), CultureInfo.InvariantCulture),
                    TimeOut = int.TryParse(ConfigFile.AppData(App, "Timeout"), out var timer) ? timer : 0,
                    Path = ConfigFile.AppData(App, "Path"),
                    LastRun = DateTime.Now
                };

                // For example, a stored path X:\Old\bin\Report.exe with sNewPath C:\New\bin gives
                // C:\New\bin\Report.exe as the candidate.
                string fileName = Path.GetFileName(mpApp.Path);

                // An executable already where configured needs no change.
                if (System.IO.File.Exists(mpApp.Path))
                {
                    return;
                }
                else if (System.IO.File.Exists(Path.Combine(sNewPath, fileName)))
                {
                    mpApp.Path = Path.Combine(sNewPath, fileName);
                    ConfigFile.SaveApp(mpApp);
                    // Reported through ref so CheckConfigFile can save and reload once for all
                    // applications.
                    changesMade = true;
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Runs after the constructor has loaded ConfigFile and set up the proxy. It shows the
        /// command buttons only in debug mode, loads settings without restarting the service, then
        /// repairs the importer and connection-file paths, either of which may prompt with dialogs.
        /// </summary>
        public void Form_Load(object sender, EventArgs e)
        {
            this.btnOpenConfigFile.Text = "Configuration";

            try
            {
                this._finalCountdown = 0;
                // ConfigFile stays null when the constructor could not load it, in which case the
                // debug buttons stay hidden and the reload is skipped.
                if (ConfigFile != null && ConfigFile.DebugMode)
                {
                    this.btnProcessAppQ.Visible = true;
                    this.btnProcessFileQ.Visible = true;
                    this.btnImporterRecheckInMinutes.Visible = true;
                    this.btnImporterCleanup.Visible = true;
                }
                else
                {
                    this.btnProcessAppQ.Visible = false;
                    this.btnProcessFileQ.Visible = false;
                    this.btnImporterRecheckInMinutes.Visible = false;
                    this.btnImporterCleanup.Visible = false;
                }

                if (ConfigFile is not null)
                    this.ReloadSettings(true);

                // These run after ReloadSettings so mCLLocation has been copied from the
                // configuration before CheckConnectionSetting tests it.
                this.CheckConfigFile();
                this.CheckConnectionSetting();
            }
            catch (Exception xmlException)
            {
                MessageBox.Show(xmlException.Message);
            }
        }

        /// <summary>
        /// Finds the connection file when mCLLocation no longer exists: first under the all-users
        /// profile folder, then in the fixed bin folder, each time by the same file name, otherwise
        /// by letting the user browse. A successful probe saves the new path to the configuration
        /// straight away.
        /// </summary>
        public void CheckConnectionSetting()
        {

            try
            {
                if (!System.IO.File.Exists(mCLLocation))
                {

                    string filename = Path.GetFileName(mCLLocation);
                    // ALLUSERSPROFILE is the machine-wide profile folder defined by Windows; the
                    // product subfolder is appended to it.
                    String pathupgrade = Environment.GetEnvironmentVariable("ALLUSERSPROFILE");
                    pathupgrade = Path.Combine(pathupgrade, "Monitor-Pro/Monitor-Pro 5");

                    if (System.IO.File.Exists(Path.Combine(pathupgrade, filename)))
                    {
                        mCLLocation = Path.Combine(pathupgrade, filename);
                        ConfigFile.ConnectionFile = mCLLocation;
                        ConfigFile.Save();
                    }
                    else if (System.IO.File.Exists(Path.Combine(@"C:\Program Files\Monitor Pro\Monitor-Pro 5\bin", filename)))
                    {
                        mCLLocation = Path.Combine(@"C:\Program Files\Monitor Pro\Monitor-Pro 5\bin", filename);
                        ConfigFile.ConnectionFile = mCLLocation;
                        ConfigFile.Save();
                    }
                    else
                    {
                        // Passing the file name pre-fills the dialog; choosing a file there also
                        // saves and calls ReloadSettings, which restarts the service.
                        BrowseForConnectionFile(filename);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Rereads state that depends on the configuration: a new ServiceController, the connection
        /// file path and, unless skipServiceRestart is true, a full service restart; then a fresh
        /// ConfigFile, the tray icon and the database tree. With the default of false, a plain
        /// ReloadSettings() call restarts the service.
        /// </summary>
        public void ReloadSettings(bool skipServiceRestart = false)
        {
            try
            {
                this._logger.Log(LogLevel.Info, "Settings have been changed, please wait until the next refresh for the changes to be reflected...");
                // A new controller starts without the status cached by the old one.
                _serviceController = new ServiceController("MonitorProService");
                try
                {
                    // Read from the ConfigFile in place before it is replaced below; a failure
                    // here is ignored so the rest of the reload still runs.
                    mCLLocation = ConfigFile.ConnectionFile;
                }
                catch
                {
                }

                if (!skipServiceRestart)
                {
                    this.RestartService();
                    // One-second pause after RestartService has already requested the start.
                    Thread.Sleep(1000);//give the service a chance to start up again if it is in the middle of aborting.
                }

                // Loaded after the restart so the manager reads the settings the service was
                // restarted with.
                ConfigFile = new ConfigFile();
                this.RefreshNotificationIcon();

                this.BuildDatabaseConnectionTreeNodes();

            }
            catch (Exception)
            {
                // Any failure reveals the normally hidden Reload Settings button so the user can
                // retry; RefreshNotificationIcon hides it again once the service is seen running.
                this.btnReload.Visible = true;
            }

        }

        /// <summary>
        /// Maps the service's current state onto the three tray icons, the status label and the
        /// start, stop, configuration and restart buttons. Each branch makes exactly one icon
        /// visible; Start and Stop sit at nearly the same place in the layout, so only one of them
        /// is shown at a time.
        /// </summary>
        private void RefreshNotificationIcon()
        {
            // Tries to create the controller again on every tick, so a service installed while the
            // manager is open is picked up without restarting the manager.
            if (_serviceController is null)
            {
                try
                {
                    _serviceController = new ServiceController("MonitorProService");
                    _ = _serviceController.Status.ToString("g");
                }
                catch (Exception)
                {
                    _serviceController = null;
                }
            }

            try
            {
                if ((_serviceController != null))
                {

                    // ServiceController caches Status until Refresh is called, so without this the
                    // label would keep showing the first state read.
                    this._serviceController.Refresh();
                    var statusText = this._serviceController.Status.ToString("g");

                    string serviceStatusText;

                    // Example: StartPending shows Status: Starting, while Running and Stopped pass
                    // through under their enum names.
                    switch (statusText)
                    {
                        case "StartPending":
                            serviceStatusText = "Starting";
                            break;
                        case "StopPending":
                            serviceStatusText = "Stopping";
                            break;
                        default:
                            serviceStatusText = statusText;
                            break;
                    }

                    this.lblServiceStatus.Text = "Status: " + serviceStatusText;


                    // Kept in step with the configuration on every refresh, which the status timer
                    // triggers every 3 seconds.
                    mCLLocation = ConfigFile.ConnectionFile;

                    // Every state other than Running, the pending ones included, is treated as
                    // stopped for the icon and buttons.
                    if (statusText == "Running")
                    {
                        this.NotifyRun.Visible = true;
                        this.NotifyStop.Visible = false;
                        this.NotifyWarning.Visible = false;
                        this.btnOpenConfigFile.Enabled = true;
                        this.btnRestartService.Enabled = true;
                        this.btnStartService.Enabled = false;
                        this.btnStopService.Enabled = true;
                        this.btnStopService.Visible = true;
                        this.btnStartService.Visible = false;
                        // A running service hides the Reload button that a failed ReloadSettings
                        // revealed.
                        this.btnReload.Visible = false;


                    }
                    else
                    {
                        this.NotifyRun.Visible = false;
                        this.NotifyStop.Visible = true;
                        this.NotifyWarning.Visible = false;
                        this.btnOpenConfigFile.Enabled = true;
                        this.btnRestartService.Enabled = true;
                        this.btnStartService.Enabled = true;
                        this.btnStartService.Visible = true;
                        this.btnStopService.Enabled = false;
                        this.btnStopService.Visible = false;
                    }
                }
                else
                {
                    // No controller: the service is treated as missing, so only the warning icon
                    // shows and all service actions are disabled.
                    this.NotifyRun.Visible = false;
                    this.NotifyStop.Visible = false;
                    this.NotifyWarning.Visible = true;
                    this.btnStartService.Enabled = false;
                    this.btnStopService.Enabled = false;
                    this.btnOpenConfigFile.Enabled = false;
                    this.btnRestartService.Enabled = false;
                    this.lblServiceStatus.Text = "Status: ServiceError!";
                }
            }
            catch
            {
                // Any failure reading the status, such as the service having been removed, gives
                // the same warning state as a missing controller.
                this.NotifyRun.Visible = false;
                this.NotifyStop.Visible = false;
                this.NotifyWarning.Visible = true;
                this.btnStartService.Enabled = false;
                this.btnStopService.Enabled = false;
                this.btnOpenConfigFile.Enabled = false;
                this.btnRestartService.Enabled = false;
                this.lblServiceStatus.Text = "Status: ServiceError!";
            }

        }


        public void btnRestartService_Click(object sender, EventArgs e)
        {
            this.RestartService();
        }

        /// <summary>
        /// Stops the service, waits up to WAIT_FOR_SHUTDOWN_IN_SECONDS for it to reach Stopped, and
        /// only then rebuilds the WCF proxy and starts it again. A stop that throws or a wait that
        /// times out sets blnCanRestart to true, which skips the restart.
        /// </summary>
        private void RestartService()
        {
            this._logger.Log(LogLevel.Info, "Service restarting...");
            var blnCanRestart = false;
            try
            {
                // A service that is not running is not stopped; if it is already Stopped, the wait
                // below returns at once.
                if (_serviceController.Status == ServiceControllerStatus.Running && _serviceController.CanStop)
                    _serviceController.Stop();
            }
            catch (Exception)
            {
                blnCanRestart = true;
                MessageBox.Show("Service could not be stopped");
            }

            // Refreshing here lets the tray icon and label show the stop in progress during the
            // wait.
            this.RefreshNotificationIcon();

            try
            {
                _serviceController.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0, 0, WAIT_FOR_SHUTDOWN_IN_SECONDS));
            }
            catch (System.ServiceProcess.TimeoutException)
            {
                blnCanRestart = true;
                MessageBox.Show("Service could not be stopped");
            }

            if (!blnCanRestart)
            {
                // The old proxy belonged to the stopped service, so a fresh one is made before
                // starting.
                this.initializeWCFServiceEndPoint();

                this.StartService();

                this._logger.Log(LogLevel.Info, "Service has restarted and will begin processing databases shortly...");
            }

        }

        /// <summary>
        /// Reuses an open configuration window, restoring it if minimised; once it has been closed,
        /// a new one is created, since a closed form cannot be shown again.
        /// </summary>
        public void btnOpenConfigFile_Click(object sender, EventArgs e)
        {
            if (this._openConfig is null || this._openConfig.hasBeenClosed)
                this._openConfig = new frmConfigurationSettings(this);
            else
                this._openConfig.WindowState = FormWindowState.Normal;
            this._openConfig.Show();
        }

        /// <summary>
        /// Shared by all three tray icons; brings back the window that frmMain_FormClosing hides
        /// instead of closing.
        /// </summary>
        public void NotifyIcon_DoubleClick(object sender, EventArgs e)
        {
            Visible = true;
            if (WindowState == FormWindowState.Minimized)
                WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Runs every 3000 ms. Each tick adds to the idle count that UserActivity resets on mouse
        /// movement; once it passes 600, on the 601st idle tick just over 30 minutes in, the
        /// application exits. RefreshNotificationIcon still runs on that tick.
        /// </summary>
        public void TimerStatus_Tick(object sender, EventArgs e)
        {
            this._finalCountdown += 1;
            if (_finalCountdown > _finalCountdownFinish)
            {
                this._serviceController?.Refresh();
                Application.Exit();
            }

            this.RefreshNotificationIcon();
        }

        /// <summary>
        /// Shared by all three icons; shows the tray menu when the right button is released.
        /// </summary>
        public void NotifyRun_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                this.SysTrayMenu.Show();
        }

        /// <summary>
        /// Application.Exit closes forms with CloseReason.ApplicationExitCall, which
        /// frmMain_FormClosing does not cancel, so this quits instead of hiding.
        /// </summary>
        public void QuitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this._serviceController?.Refresh();
            Application.Exit();
        }

        /// <summary>
        /// The proxy is rebuilt before starting so later calls reach the newly started service.
        /// </summary>
        public void mnuStartService_Click(object sender, EventArgs e)
        {
            this.initializeWCFServiceEndPoint();
            this.StartService();
        }

        /// <summary>
        /// Requests a start only when the service is fully Stopped; ServiceController.Start returns
        /// without waiting, so the following refresh usually shows Starting. Any exception ends in
        /// the same message.
        /// </summary>
        private void StartService()
        {
            try
            {
                if (_serviceController.Status == ServiceControllerStatus.Stopped)
                    _serviceController.Start();

                this.RefreshNotificationIcon();
            }
            catch (Exception)
            {
                MessageBox.Show("Could not start service");
            }

        }

        /// <summary>
        /// Requests a stop, or reports that it cannot when the service is not running or refuses
        /// stops, then closes the WCF factory so no proxy to the stopping service stays open; the
        /// start paths recreate it.
        /// </summary>
        private void StopService()
        {
            try
            {
                if (_serviceController.Status == ServiceControllerStatus.Running && _serviceController.CanStop)
                    _serviceController.Stop();
                else
                    MessageBox.Show("Service cannot be stopped");
            }
            catch (Exception)
            {
                MessageBox.Show("Service cannot be stopped");
            }

            // Close any proxies currently open
            if ((_channelFactory != null))
            {

                // Abort is the fallback when a graceful close throws, as it does on a faulted
                // channel.
                try
                {
                    _channelFactory.Close();
                }
                catch (Exception)
                {
                    _channelFactory.Abort();
                }
            }
        }


        public void mnuStopService_Click(object sender, EventArgs e)
        {
            this.StopService();
        }

        /// <summary>
        /// Lets the user pick a connection file with an .mcl or .mei extension. A supplied FileName
        /// pre-fills the dialog; otherwise the folder and name of the current mCLLocation are used
        /// when they exist. A chosen file is saved to the configuration, and ReloadSettings() then
        /// restarts the service.
        /// </summary>
        private void BrowseForConnectionFile(string FileName = "")
        {
            try
            {
                FileDialog.Filter = "mcl/mei files|*.mcl; *.mei";

                FileDialog.FileName = FileName;
                if (string.IsNullOrEmpty(FileName))
                {
                    var initfilePath = this.mCLLocation;
                    if (!string.IsNullOrEmpty(initfilePath))
                    {
                        if (Directory.Exists(Path.GetDirectoryName(initfilePath)))
                        {
                            FileDialog.InitialDirectory = Path.GetDirectoryName(initfilePath);
                        }

                        if (System.IO.File.Exists(initfilePath))
                        {
                            FileDialog.FileName = Path.GetFileName(initfilePath);
                        }
                        else
                        {
                            FileDialog.FileName = "";
                        }
                    }
                }


                if (FileDialog.ShowDialog() == DialogResult.OK && FileDialog.FileName != "")
                {
                    this.mCLLocation = FileDialog.FileName;
                    ConfigFile.ConnectionFile = this.mCLLocation;
                    ConfigFile.Save();
                    this.ReloadSettings();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Skipping the tick while the worker is busy avoids the exception RunWorkerAsync throws
        /// for a running worker and keeps a single writer to the shared lists.
        /// </summary>
        public void TimerEventRefresh_Tick(object sender, EventArgs e)
        {
            if (!this.BackgroundWorker1.IsBusy)
                this.BackgroundWorker1.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on a thread-pool thread: reads log entries past the stored markers into _newEvents
        /// and builds the file-queue node through UpdateTreeNodes. The controls are updated
        /// afterwards by RunWorkerCompleted on the UI thread.
        /// </summary>
        public void BackgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                var mParser = new LogFileParser(this._lastDisplayLogTime, this._lastDisplayLogNumber);
                try
                {
                    // The log file sits in the logs subfolder of the configuration file's folder.
                    var filePath = Path.Combine(Path.GetDirectoryName(ConfigFile.ConfigFilePath), _logFileName);
                    var newEvents = mParser.ReadEventLog(filePath);
                    this._newEvents.AddRange(newEvents);
                    // The markers advance only after a successful read, so a failed read is
                    // retried from the same place next time.
                    this._lastDisplayLogTime = mParser.LastDisplayLogTime;
                    this._lastDisplayLogNumber = mParser.LastDisplayLogNumber;
                }
                catch (Exception mailShareException)
                {
                    MessageBox.Show("Exception:" + mailShareException.Message);
                }

                // Runs even when the log read fails, so the file queue keeps updating.
                UpdateTreeNodes();

            }
            catch (Exception exception)
            {
                _logger.Debug(exception);
            }
        }

        /// <summary>
        /// Runs on the UI thread after each worker run and applies what the worker gathered: new
        /// messages, the file queue, and an in-place refresh of the database tree, with a full
        /// rebuild on every 20th completion.
        /// </summary>
        public void BackgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                foreach (ListViewItem lItem in _newEvents)
                {
                    // Inserting each item at index 0 puts newer batches above older ones but
                    // reverses the order within a batch: a batch [a, b, c] ends with c on top.
                    lvwMessages.Items.Insert(0, lItem);
                }

                // Cleared here so the next worker run starts from an empty list.
                _newEvents.Clear();

                UpdatingTreeviewListOfFilesToImport();

                RefreshTreeNodes();

                // With the 3-second timer and a quick worker, the full rebuild comes at most about
                // once a minute, 20 × 3 s.
                if (_backgroundWorker1RunWorkerCompletedCount % 20 == 0)
                {
                    BuildDatabaseConnectionTreeNodes();
                    _backgroundWorker1RunWorkerCompletedCount = 1;
                }
                else
                {
                    _backgroundWorker1RunWorkerCompletedCount++;
                }
            }
            catch (Exception ex)
            {
                // Only an error whose HResult differs from the last one shown is displayed, so a
                // lasting failure produces one message rather than one every cycle.
                if (_backgroundWorker1RunWorkerCompletedLastError != ex.HResult)
                {
                    MessageBox.Show(ex.Message);
                    _backgroundWorker1RunWorkerCompletedLastError = ex.HResult;
                }
            }
        }

        /// <summary>
        /// Replaces the contents of tvwFileQueue with the nodes the worker built, keeping
        /// previously expanded top-level nodes expanded. Expansion is remembered by position, so
        /// whatever node now sits at that index is expanded; when the worker built nothing, as
        /// while the service is stopped, the view is left empty.
        /// </summary>
        public void UpdatingTreeviewListOfFilesToImport()
        {
            _logger.Trace("Updating Treeview List Of Files To Import");
            // BeginUpdate and EndUpdate suppress repainting during the clear and refill.
            tvwFileQueue.BeginUpdate();

            List<String> treeviewListOfExpandedFiles = new List<String>();
            treeviewListOfExpandedFiles.Clear();

            foreach (TreeNode node in tvwFileQueue.Nodes)
            {
                if (node.IsExpanded == true)
                {
                    // The index is stored as an invariant-culture string and compared the same way
                    // below.
                    treeviewListOfExpandedFiles.Add(node.Index.ToString(CultureInfo.InvariantCulture));
                }
            }

            tvwFileQueue.Nodes.Clear();
            foreach (TreeNode n in _treeNodeObjectList)
            {
                tvwFileQueue.Nodes.Add(n);
            }

            // Cleared after moving so the same nodes are not added again; a TreeNode can belong to
            // only one tree.
            _treeNodeObjectList.Clear();

            foreach (string item in treeviewListOfExpandedFiles)
            {
                foreach (TreeNode node in tvwFileQueue.Nodes)
                {
                    if (node.Index.ToString(CultureInfo.InvariantCulture) == item)
                    {
                        node.Expand();
                    }

                }

            }

            tvwFileQueue.EndUpdate();
        }

        /// <summary>
        /// Warns that applications apply to every database when the tree shows more than one
        /// top-level node; an empty AppToLoad opens the dialog for a new entry.
        /// </summary>
        public void mnuAddApplication_Click(object sender, EventArgs e)
        {
            if (tvwDatabaseDetails.Nodes.Count > 1)
            {
                MessageBox.Show("Applications will be run against all databases.", "Add Application", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            this._manageApps.AppToLoad = "";
            this._manageApps.ShowDialog();
        }

        /// <summary>
        /// Sets up the application menu for the selected database node: Run Application always,
        /// Remove Gateway only for a top-level node tagged Gateway by
        /// BuildDatabaseConnectionTreeNodes. With no selected node the property access throws and
        /// the catch cancels opening the menu.
        /// </summary>
        public void ctxApplication_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                mnuRunApplication.Visible = true;
                mnuRemoveGateway.Visible = false;

                if (tvwDatabaseDetails.SelectedNode.Level == 0 && tvwDatabaseDetails.SelectedNode.Tag != null && tvwDatabaseDetails.SelectedNode.Tag.ToString() == "Gateway")
                {
                    mnuRemoveGateway.Visible = true;
                }

            }
            catch
            {
                e.Cancel = true;
            }

        }

        /// <summary>
        /// Opens the application dialog with the selected node's text as AppToLoad.
        /// </summary>
        public void mnuEditApplication_Click(object sender, EventArgs e)
        {
            this._manageApps.AppToLoad = tvwDatabaseDetails.SelectedNode.Text;
            this._manageApps.ShowDialog();
        }

        /// <summary>
        /// Shows the application menu on right-click, except over an importer or folder node whose
        /// import folder does not exist. The folder comes from the folder node's text or, for an
        /// importer node, from its first child, which BuildDatabaseConnectionTreeNodes makes the
        /// folder node.
        /// </summary>
        public void tvwDatabaseDetails_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            bool showContextMenu = true;

            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            else
            {
                if (e.Node != null && (e.Node.Name == "FolderPath" | e.Node.Name == "Importer"))
                {
                    string folderPath = "";
                    if (e.Node.Name == "FolderPath")
                    {
                        folderPath = e.Node.Text;
                    }
                    else if (e.Node.Name == "Importer")
                    {
                        folderPath = e.Node.FirstNode.Text;
                    }

                    // Splitting only at the first colon keeps drive colons in the path: Import
                    // Folder: C:\Data gives C:\Data.
                    folderPath = folderPath.Split(new[] { ':' }, 2)[1].Trim();

                    // Asks the service for the database whose importers include this folder and
                    // then for the matching importer; when none matches, the menu is still shown.
                    if (_serverService.Databases().FirstOrDefault(a => a.ImporterList.Any(b => b.ImportFolder == folderPath))?.ImporterList.FirstOrDefault(a => a.ImportFolder == folderPath) is MP5Database.ImporterDetails importer)
                    {
                        if (!Directory.Exists(importer.ImportFolder))
                        {
                            showContextMenu = false;
                        }
                    }
                }
            }

            if (!showContextMenu)
            {
                return;
            }

            // A right-click does not select a node by itself, so the node under the cursor is
            // selected first; ctxApplication_Opening and the menu actions read SelectedNode.
            this.tvwDatabaseDetails.SelectedNode = this.tvwDatabaseDetails.GetNodeAt(e.X, e.Y);
            ctxApplication.Show(tvwDatabaseDetails, e.X, e.Y);
        }


        /// <summary>
        /// Sends a custom control code to the service; Windows accepts custom codes only from 128
        /// to 255. The button is visible only in debug mode.
        /// </summary>
        public void btnProcessFileQ_Click(object sender, EventArgs e)
        {
            this._serviceController.ExecuteCommand(201);
        }

        /// <summary>
        /// Another custom control code sent from a debug-only button.
        /// </summary>
        public void btnProcessAppQ_Click(object sender, EventArgs e)
        {
            this._serviceController.ExecuteCommand(202);
        }

        public void btnStopService_Click(object sender, EventArgs e)
        {
            this.StopService();
        }

        /// <summary>
        /// Rebuilds the proxy, requests the start and logs; the log line is written even when
        /// StartService has reported a failure.
        /// </summary>
        public void btnStartService_Click(object sender, EventArgs e)
        {
            this.initializeWCFServiceEndPoint();
            this.StartService();

            this._logger.Log(LogLevel.Info, "Service has started and will begin processing databases shortly...");
        }

        /// <summary>
        /// Tray menu counterpart of double-clicking an icon, reopening the hidden window.
        /// </summary>
        public void mnuOpenInterface_Click(object sender, EventArgs e)
        {
            Visible = true;
            if (WindowState == FormWindowState.Minimized)
                WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Loads a fresh ConfigFile and then calls ReloadSettings with its default, which restarts
        /// the service and loads the configuration once more.
        /// </summary>
        public void btnReload_Click(object sender, EventArgs e)
        {
            try
            {
                ConfigFile = new ConfigFile();
                this.ReloadSettings();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Custom control code sent from a debug-only button.
        /// </summary>
        public void btnImporterRecheckInMinutes_Click(object sender, EventArgs e)
        {
            this._serviceController.ExecuteCommand(203);
        }

        /// <summary>
        /// Custom control code sent from a debug-only button.
        /// </summary>
        public void btnImporterCleanup_Click(object sender, EventArgs e)
        {
            this._serviceController.ExecuteCommand(204);
        }

        /// <summary>
        /// Worker-thread half of the file-queue refresh. After replacing a faulted proxy, and only
        /// while the service runs and reports itself initialised, it builds one root node titled
        /// with in-progress and queued counts and one child per queued file. The node goes into
        /// _treeNodeObjectList for the UI thread to display.
        /// </summary>
        private void UpdateTreeNodes()
        {
            try
            {
                var mFileQImportList = new TreeNode();
                var mFileQImportFile = new TreeNode();

                // A faulted channel would fail every call, so it is replaced before querying.
                RestartWCFConnectionIfNecessary();

                if ((_serviceController != null) && _serviceController.Status == ServiceControllerStatus.Running)
                {
                    if (_serverService.ServiceInitialised())
                    {
                        mFileQImportList = new TreeNode();
                        List<ImportFile> mFileQImport = _serverService.FileQueue();
                        // Example: 2 files in progress and a queue of 5 gives File Queue (2 in
                        // progress of 5); a null queue counts as 0.
                        mFileQImportList.Text = "File Queue (" + _serverService.GetCurrentProcessCount().ToString() + " in progress of " + (mFileQImport?.Count ?? 0) + ")";

                        foreach (ImportFile importFile in mFileQImport)
                        {
                            mFileQImportFile = new TreeNode
                            {
                                Text = (importFile.FileName + "(Database: " + importFile.Database.DatabaseName + ", Importer: " + importFile.Importer.ImporterName + ")")
                            };
                            mFileQImportList.Nodes.Add(mFileQImportFile);
                        }

                        _treeNodeObjectList.Add(mFileQImportList);
                    }
                    else
                    {
                        if (_serverService.Databases().Count == 0)
                        {
                            mFileQImportList.Text = "No databases found, please add one!";
                            _treeNodeList.Add(mFileQImportList);
                        }
                        else
                        {
                            mFileQImportList.Text = "Service starting...";
                            _treeNodeList.Add(mFileQImportList);
                        }

                    }
                }

            }
            catch (Exception exception)
            {
                _logger.Debug(exception);
            }
        }

        /// <summary>
        /// Clears and rebuilds the whole database tree from the service's current list, and does
        /// nothing while the service is stopped or the controller is missing. The node names, the
        /// Gateway tag and the child order set here are what ProcessDatabaseTreeNode, the
        /// right-click handler and the menu actions rely on.
        /// </summary>
        public void BuildDatabaseConnectionTreeNodes()
        {
            try
            {
                if ((_serviceController != null) && _serviceController.Status == ServiceControllerStatus.Running)
                {
                    // Cleared before the initialised check, so a running but uninitialised service
                    // leaves the tree empty until RefreshTreeNodes adds its placeholder.
                    tvwDatabaseDetails.Nodes.Clear();

                    if (_serverService.ServiceInitialised())
                    {
                        foreach (MP5Database database in _serverService.Databases())
                        {
                            var databaseNode = new TreeNode
                            {
                                Text = database.DatabaseName
                            };

                            // A database that cannot be logged into gets only a message child,
                            // shown expanded, and no importer or application nodes.
                            if (database.LoginIssues)
                            {
                                var databaseRecord = new TreeNode("<Login failed or insufficient permissions>");
                                databaseNode.Nodes.Add(databaseRecord);
                                databaseNode.Expand();

                                if (database.IsGatewayDatabase)
                                {
                                    databaseNode.Tag = "Gateway";
                                }
                            }
                            else
                            {
                                // Gateway databases get no importer branch, so their Applications
                                // root is child 0 rather than child 1.
                                if (!database.IsGatewayDatabase)
                                {
                                    var importerRootNode = new TreeNode("Importers (" + database.ImporterList.Count.ToString() + ")")
                                    {
                                        Name = "ImporterRoot"
                                    };

                                    databaseNode.Nodes.Add(importerRootNode);

                                    foreach (MP5Database.ImporterDetails importer in database.ImporterList)
                                    {
                                        var importerNode = new TreeNode(importer.ImporterName)
                                        {
                                            Name = "Importer"
                                        };

                                        // The prefix records whether the folder existed when the
                                        // node was built; the right-click handler drops the text
                                        // before the first colon to recover the path.
                                        var folderNode = new TreeNode((Directory.Exists(importer.ImportFolder) ? "Import Folder: " : "Invalid Folder: ") + importer.ImportFolder)
                                        {
                                            Name = "FolderPath"
                                        };

                                        importerNode.Nodes.Add(folderNode);

                                        importerNode.Text += !Directory.Exists(importer.ImportFolder) ? " (Invalid Folder)" : "";

                                        importerRootNode.Nodes.Add(importerNode);
                                    }
                                }
                                else
                                {
                                    databaseNode.Tag = "Gateway";
                                }

                                var applicationRootNode = new TreeNode("Applications (" + database.ApplicationList.Count.ToString() + ")")
                                {
                                    Name = "AppRoot"
                                };

                                databaseNode.Nodes.Add(applicationRootNode);

                                foreach (MP5Application app in database.ApplicationList)
                                {
                                    // Any status other than Ready is shown as Running.
                                    var applicationNode = new TreeNode(app.Name + " | " + ((app.Status == MP5Application.eAppStatus.Ready)
                                    ? "Ready"
                                    : "Running"))
                                    {
                                        Name = "Application"
                                    };

                                    // Children are Last Run, then Next Run, then optionally
                                    // Timeout and App Path; ProcessDatabaseTreeNode updates them
                                    // by position.
                                    applicationNode.Nodes.Add(new TreeNode("Last Run: " + app.LastRun.ToString()));
                                    applicationNode.Nodes.Add(new TreeNode("Next Run: " + app.NextRun.ToString()));

                                    if (app.TimeOut > 0)
                                    {
                                        applicationNode.Nodes.Add(new TreeNode("Timeout: " + app.TimeOut.ToString()));
                                    }

                                    if (!string.IsNullOrEmpty(app.Path))
                                    {
                                        applicationNode.Nodes.Add(new TreeNode("App Path: " + app.Path));
                                    }

                                    applicationRootNode.Nodes.Add(applicationNode);
                                }
                            }

                            tvwDatabaseDetails.Nodes.Add(databaseNode);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                _logger.Debug(exception);
            }
        }

        /// <summary>
        /// Keeps the database tree current on each worker cycle: rebuilds it when it is empty or
        /// shows only a placeholder, otherwise updates node texts in place, and shows a single
        /// message line when the service is stopped, starting, or has no databases.
        /// </summary>
        public void RefreshTreeNodes()
        {
            RestartWCFConnectionIfNecessary();

            if ((_serviceController != null) && _serviceController.Status == ServiceControllerStatus.Running)
            {
                if (_serverService.ServiceInitialised())
                {
                    // The texts compared here are placeholders written further down; a tree
                    // showing either one is treated as needing a full build.
                    if (tvwDatabaseDetails.Nodes.Count == 0 || tvwDatabaseDetails.Nodes.Count == 1 && (tvwDatabaseDetails.Nodes[0].Text == "service not running" || tvwDatabaseDetails.Nodes[0].Text == "Service starting..."))
                    {
                        // update databases that may have been added or removed
                        BuildDatabaseConnectionTreeNodes();
                    }
                    else
                    {
                        foreach (TreeNode d in tvwDatabaseDetails.Nodes)
                        {
                            ProcessDatabaseTreeNode(d);
                        }
                    }

                    // Checked after the update so an empty database list always ends as a single
                    // message line.
                    if (_serverService.Databases().Count == 0)
                    {
                        tvwDatabaseDetails.Nodes.Clear();
                        tvwDatabaseDetails.Nodes.Add("No database(s) specified, please add one!");
                    }
                }
                else
                {
                    tvwDatabaseDetails.Nodes.Clear();
                    tvwDatabaseDetails.Nodes.Add("Service starting...");
                }
            }
            else
            {
                tvwDatabaseDetails.Nodes.Clear();
                tvwDatabaseDetails.Nodes.Add("service not running");
            }
        }

        /// <summary>
        /// Walks a database subtree recursively and refreshes application and importer nodes at
        /// level 2 from the service. The service's lists are indexed by tree position: the
        /// grandparent's index picks the database and the node's own index the application or
        /// importer. If the name at that position no longer matches, the tree and the service
        /// disagree and the whole tree is rebuilt.
        /// </summary>
        private void ProcessDatabaseTreeNode(TreeNode n)
        {
            try
            {
                if ((_serviceController != null) && _serviceController.Status == ServiceControllerStatus.Running && _serverService.ServiceInitialised())
                {

                    // Level 0 is a database, 1 an Importers or Applications root, 2 an importer or
                    // application, 3 one of its detail lines.
                    if (n.Level == 2)
                    {
                        if (n.Name == "Application")
                        {
                            if (_serverService.Databases().Count > 0)
                            {
                                // For example, the third application under the second database
                                // reads Databases()[1].ApplicationList[2].
                                MP5Application app = _serverService.Databases()[n.Parent.Parent.Index].ApplicationList[n.Index];

                                // StartsWith allows for the | Ready or | Running suffix on the
                                // node text.
                                if (n.Parent.Parent.Text == _serverService.Databases()[n.Parent.Parent.Index].DatabaseName && n.Text.StartsWith(app.Name))
                                {
                                    n.Text = app.Name + " | " + ((app.Status == MP5Application.eAppStatus.Ready)
                                    ? "Ready"
                                    : "Running");

                                    // Detail children are addressed in the order
                                    // BuildDatabaseConnectionTreeNodes created them.
                                    n.Nodes[0].Text = "Last Run: " + app.LastRun.ToString();
                                    n.Nodes[1].Text = "Next Run: " + app.NextRun.ToString();

                                    if (app.TimeOut > 0)
                                    {
                                        n.Nodes[2].Text = "Timeout: " + app.TimeOut.ToString();
                                    }

                                    if (!string.IsNullOrEmpty(app.Path))
                                    {
                                        n.Nodes[3].Text = "App Path: " + app.Path;
                                    }
                                }
                                else
                                {
                                    this.BuildDatabaseConnectionTreeNodes();
                                }
                            }
                            else
                            {
                                tvwDatabaseDetails.Nodes.Clear();
                            }

                        }

                        if (n.Name == "Importer")
                        {
                            // Fetched once into a local and reused for this node's checks.
                            List<MP5Database> ltemps001 = _serverService.Databases();
                            MP5Database.ImporterDetails importer = ltemps001[n.Parent.Parent.Index].ImporterList[n.Index];

                            if (ltemps001[n.Parent.Parent.Index].ImporterList.Any() && n.Parent.Parent.Text == ltemps001[n.Parent.Parent.Index].DatabaseName && n.Text.StartsWith(importer.ImporterName))
                            {
                                // The text is reset to the bare name, and the Invalid Folder
                                // suffix is added back below if the folder is still missing.
                                n.Text = importer.ImporterName;

                                n.Nodes[0].Text = (Directory.Exists(importer.ImportFolder) ? "Import Folder: " : ("Invalid Folder: ")) + importer.ImportFolder;

                                n.Text += !Directory.Exists(importer.ImportFolder) ? " (Invalid Folder)" : "";
                            }
                            else
                            {
                                this.BuildDatabaseConnectionTreeNodes();
                            }
                        }

                    }


                    var mParent = new TreeNode();

                    // Recursion reaches every child, so a call on a database node arrives at its
                    // level-2 nodes.
                    foreach (var mParent_loopVariable in n.Nodes)
                    {
                        mParent = (TreeNode)mParent_loopVariable;
                        ProcessDatabaseTreeNode(mParent);
                    }
                }
            }
            catch (Exception exception)
            {
                _logger.Debug(exception);
            }
        }

        /// <summary>
        /// Wired to mouse movement over the form, the message list and both trees; any movement
        /// restarts the idle shutdown count.
        /// </summary>
        public void UserActivity(object sender, MouseEventArgs e)
        {
            _finalCountdown = 0;
        }

        /// <summary>
        /// Asks the service to run applications for the selected node: all of a database's
        /// applications for a database or level-1 node, one application for an application node,
        /// and the parent application for one of its detail lines. The selected node's texts are
        /// refreshed afterwards.
        /// </summary>
        public void mnuRunApplication_Click(object sender, EventArgs e)
        {
            try
            {
                if ((_serviceController != null) && _serviceController.Status == ServiceControllerStatus.Running && _serverService.ServiceInitialised() && tvwDatabaseDetails.SelectedNode != null)
                {
                    MP5Database database;
                    MP5Application application;

                    if (tvwDatabaseDetails.SelectedNode.Level == 0)
                    {
                        database = _serverService.Databases()[tvwDatabaseDetails.SelectedNode.Index];

                        foreach (MP5Application a in database.ApplicationList)
                        {
                            application = a;
                            _serverService.RunApplication(application.Name, database.DatabaseName);
                        }
                    }
                    else if (tvwDatabaseDetails.SelectedNode.Level == 1)
                    {
                        // Any level-1 node, the Importers root included, runs all applications of
                        // its database.
                        database = _serverService.Databases()[tvwDatabaseDetails.SelectedNode.Parent.Index];

                        foreach (MP5Application a in database.ApplicationList)
                        {
                            application = a;
                            _serverService.RunApplication(application.Name, database.DatabaseName);
                        }
                    }
                    else if (tvwDatabaseDetails.SelectedNode.Level == 2 && tvwDatabaseDetails.SelectedNode.Name == "Application")
                    {
                        if (_serverService.Databases().Count > 0)
                        {
                            database = _serverService.Databases()[tvwDatabaseDetails.SelectedNode.Parent.Parent.Index];
                            // The node's index under the Applications root is the application's
                            // index in ApplicationList, as in ProcessDatabaseTreeNode.
                            application = _serverService.Databases()[tvwDatabaseDetails.SelectedNode.Parent.Parent.Index].ApplicationList[tvwDatabaseDetails.SelectedNode.Index];
                            _serverService.RunApplication(application.Name, database.DatabaseName);
                        }
                    }
                    else if (tvwDatabaseDetails.SelectedNode.Level == 3 && tvwDatabaseDetails.SelectedNode.Parent.Name == "Application")
                    {
                        if (_serverService.Databases().Count > 0)
                        {
                            database = _serverService.Databases()[tvwDatabaseDetails.SelectedNode.Parent.Parent.Parent.Index];
                            application = _serverService.Databases()[tvwDatabaseDetails.SelectedNode.Parent.Parent.Parent.Index].ApplicationList[tvwDatabaseDetails.SelectedNode.Parent.Index];
                            _serverService.RunApplication(application.Name, database.DatabaseName);
                        }
                    }

                    ProcessDatabaseTreeNode(tvwDatabaseDetails.SelectedNode);
                }

            }
            catch (Exception exception)
            {
                _logger.Debug(exception);
            }
        }

        /// <summary>
        /// Removes a gateway database after confirmation. Only a top-level node whose service
        /// record has IsGatewayDatabase set qualifies; the removal is saved, and ReloadSettings()
        /// restarts the service.
        /// </summary>
        public void mnuRemoveGateway_Click(object sender, EventArgs e)
        {
            try
            {
                if ((_serviceController != null) && _serviceController.Status == ServiceControllerStatus.Running && _serverService.ServiceInitialised())
                {
                    if (tvwDatabaseDetails.SelectedNode?.Level == 0)
                    {
                        MP5Database database = _serverService.Databases()[tvwDatabaseDetails.SelectedNode.Index];

                        if (database.IsGatewayDatabase && MessageBox.Show("Are you sure you want to remove this gateway database and all the linked databases connected to it?", "Remove Database", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                        {
                            ConfigFile.RemoveGatewayDatabase(database.DatabaseName);
                            ConfigFile.Save();
                            this.ReloadSettings();
                        }
                    }
                }

            }
            catch (Exception exception)
            {
                _logger.Debug(exception);
            }
        }

        /// <summary>
        /// A faulted WCF channel cannot be used again, so it is aborted and replaced with a new
        /// factory and proxy; a proxy in any other state is left as it is.
        /// </summary>
        private void RestartWCFConnectionIfNecessary()
        {
            // Proxies made by ChannelFactory also implement ICommunicationObject, which exposes
            // the channel state.
            var _proxy = (ICommunicationObject)_serverService;

            if (_proxy.State == CommunicationState.Faulted)
            {
                _proxy.Abort();
                initializeWCFServiceEndPoint();
            }
        }
    }
}
