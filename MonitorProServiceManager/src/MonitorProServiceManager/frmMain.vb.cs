/*
 * Runs a tray-resident manager for a Windows service: it starts, stops and restarts the service
 * through a ServiceController, asks it for its state over a WCF proxy (serverService), and edits
 * the shared ConfigFile. Two 3000 ms timers drive the loop. TimerStatus updates the tray icons and
 * buttons and exits after an idle period. TimerEventRefresh starts BackgroundWorker1, whose DoWork
 * reads the service log and builds file-queue nodes into lists; RunWorkerCompleted then moves
 * those into the controls on the UI thread. Changes that save the config go through
 * ReloadSettings, which restarts the service and rebuilds the database tree. Clicked tree nodes
 * are mapped back to service data by their position and their Name values.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.ServiceModel;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using MPServiceCommon;
using Microsoft.VisualBasic;
namespace MonitorProServiceManager
{
	public partial class frmMain : Form
	{
		private const int AutoShutdownMinutes = 30;
		/// <summary>
		/// Handle to the service, created by name. A null value means it could not be reached,
		/// which RefreshNotificationIcon shows as the warning icon with the service buttons
		/// disabled.
		/// </summary>
		private System.ServiceProcess.ServiceController myController;
		/// <summary>
		/// Static, so one loaded copy of the settings is shared across the process. Several paths
		/// replace it with a fresh instance read from disk after saving.
		/// </summary>
		public static ConfigFile ConfigFile;
		/// <summary>
		/// High-water mark of the service log already shown. Together with LastDisplayLogNumber it
		/// lets ReadEventLog reread the whole file each cycle yet add each line only once.
		/// </summary>
		private DateTime LastDisplayLogTime;
		private NLog.Logger logger;
		private int LastDisplayLogNumber;
		/// <summary>
		/// Proxy created from channelFactory in initializeWCFServiceEndPoint;
		/// RestartWCFConnectionIfNecessary replaces it when its channel faults.
		/// </summary>
		private IWCFServer serverService;
		private ChannelFactory<IWCFServer> channelFactory;
		/// <summary>
		/// Path of the connection file. It is copied from ConfigFile.ConnectionFile on reload and
		/// on every icon refresh, and written back when the user browses for a new file.
		/// </summary>
		public string mCLLocation = null;
		#region Events

		/// <summary>
		/// Rereads the settings from disk before ReloadSettings. ReloadSettings makes this button
		/// visible when it fails, and a later refresh that finds the service Running hides it
		/// again.
		/// </summary>
		public void btnReload_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				ConfigFile = new ConfigFile();
				ReloadSettings();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// The factory and proxy are rebuilt first because StopService closes the factory, which
		/// leaves the previous serverService proxy unusable.
		/// </summary>
		public void btnStartService_Click(System.Object sender, System.EventArgs e)
		{
			initializeWCFServiceEndPoint();
			StartService();
			MessageBox.Show("Service has started and will begin processing databases shortly");
		}

		public void btnStopService_Click(System.Object sender, System.EventArgs e)
		{
			StopService();
		}

		/// <summary>
		/// Visible only when ConfigFile.DebugMode is set (see Form_Load); the command number is
		/// handled by the service.
		/// </summary>
		public void btnProcessAppQ_Click(System.Object sender, System.EventArgs e)
		{
			//App Q
			myController.ExecuteCommand(202);
		}

		public void btnProcessFileQ_Click(System.Object sender, System.EventArgs e)
		{
			//File Q
			myController.ExecuteCommand(201);
		}

		/// <summary>
		/// Maps the selected node back to service data by position. A root's index is its index in
		/// serverService.Databases(), and an Application node's index is its index in that
		/// database's ApplicationList, so the tree must keep the service's order. Nothing runs
		/// unless the service is Running and reports itself initialised, and exceptions go only to
		/// the debug log.
		/// </summary>
		public void mnuRunApplication_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				if (myController != null && myController.Status == System.ServiceProcess.ServiceControllerStatus.Running && serverService.ServiceInitialised() == true)
				{
					MP5Application app = default(MP5Application);
					MP5Database database = default(MP5Database);
					if (tvwDatabaseDetails.SelectedNode != null)
					{
						// A database node (level 0) or one of its folder nodes (level 1, Importers
						// or Applications) runs every application of that database in turn.
						if (tvwDatabaseDetails.SelectedNode.Level == 0)
						{
							database = serverService.Databases()[tvwDatabaseDetails.SelectedNode.Index];
							foreach (MP5Application appTemp in database.ApplicationList)
							{
								app = appTemp;
								serverService.RunApplication(app.Name, database.DatabaseName);
							}
						}
						else if (tvwDatabaseDetails.SelectedNode.Level == 1)
						{
							database = serverService.Databases()[tvwDatabaseDetails.SelectedNode.Parent.Index];
							foreach (MP5Application appTemp in database.ApplicationList)
							{
								app = appTemp;
								serverService.RunApplication(app.Name, database.DatabaseName);
							}
						}
						else if (tvwDatabaseDetails.SelectedNode.Level == 2 && tvwDatabaseDetails.SelectedNode.Name == "Application")
						{
							if (serverService.Databases().Count > 0)
							{
								// Level 2 Application node: the grandparent is the database root
								// and the node's own index picks the application. For example, the
								// third application under the second database resolves to
								// Databases()[1].ApplicationList[2].
								database = serverService.Databases()[tvwDatabaseDetails.SelectedNode.Parent.Parent.Index];
								app = serverService.Databases()[tvwDatabaseDetails.SelectedNode.Parent.Parent.Index].ApplicationList[tvwDatabaseDetails.SelectedNode.Index];
								serverService.RunApplication(app.Name, database.DatabaseName);
							}
						}
						else if (tvwDatabaseDetails.SelectedNode.Level == 3 && tvwDatabaseDetails.SelectedNode.Parent.Name == "Application")
						{
							if (serverService.Databases().Count > 0)
							{
								// Level 3 is a detail line under an Application node, so the
								// parent's index selects the application and one level higher
								// selects the database.
								database = serverService.Databases()[tvwDatabaseDetails.SelectedNode.Parent.Parent.Parent.Index];
								app = serverService.Databases()[tvwDatabaseDetails.SelectedNode.Parent.Parent.Parent.Index].ApplicationList[tvwDatabaseDetails.SelectedNode.Parent.Index];
								serverService.RunApplication(app.Name, database.DatabaseName);
							}
						}

						// Refreshes the selected node and its children from the service straight
						// after the run request, instead of waiting for the next refresh cycle.
						ProcessDatabaseTreeNode(tvwDatabaseDetails.SelectedNode);
					}
				}
			}
			catch (Exception ex)
			{
				logger.Debug(ex);
			}
		}

		/// <summary>
		/// Only a level 0 node whose database reports IsGatewayDatabase is removed, and only after
		/// an OK confirmation. ReloadSettings then restarts the service and rebuilds the tree.
		/// </summary>
		public void mnuRemoveGateway_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				if (myController != null && myController.Status == System.ServiceProcess.ServiceControllerStatus.Running && serverService.ServiceInitialised() == true)
				{
					MP5Database database = default(MP5Database);
					if (tvwDatabaseDetails.SelectedNode != null && tvwDatabaseDetails.SelectedNode.Level == 0)
					{
						database = serverService.Databases()[tvwDatabaseDetails.SelectedNode.Index];
						if (database.IsGatewayDatabase == true && Interaction.MsgBox("Are you sure you want to remove this gateway database and all the linked databases connected to it?", MsgBoxStyle.OkCancel) == MsgBoxResult.Ok)
						{
							ConfigFile.RemoveGatewayDatabase(database.DatabaseName);
							ConfigFile.Save();
							ReloadSettings();
						}
					}
				}
			}
			catch (Exception ex)
			{
				logger.Debug(ex);
			}
		}

		/// <summary>
		/// Stops the service, waits up to 30 seconds for Stopped, and starts it again only if the
		/// stop succeeded. If WaitForStatus times out it throws, so that case lands in the catch
		/// and no start is attempted.
		/// </summary>
		public void btnRestartService_Click(System.Object sender, System.EventArgs e)
		{
			logger.Log(NLog.LogLevel.Info, "Service restarting...");
			bool errorOccurred = false;
			try
			{
				if (myController.CanStop)
				{
					myController.Stop();
					myController.WaitForStatus(System.ServiceProcess.ServiceControllerStatus.Stopped, new TimeSpan(0, 0, 30));
				}
				else
				{
					errorOccurred = true;
					MessageBox.Show("Service cannot be stopped");
				}

			}
			catch
			{
				errorOccurred = true;
				MessageBox.Show("Service could not be stopped");
			}
			RefreshNotificationIcon();
			if (!errorOccurred)
			{
				initializeWCFServiceEndPoint();
				StartService();
				MessageBox.Show("Service has restarted and will begin processing databases shortly");
			}
		}

		frmConfigurationSettings openConfig;
		public void btnOpenConfigFile_Click(System.Object sender, System.EventArgs e)
		{

			// Keeps a single settings window: while it is open it is restored and shown again, and
			// once its hasBeenClosed flag is set a new one replaces it.
			if (openConfig == null || openConfig.hasBeenClosed == true)
			{
				openConfig = new frmConfigurationSettings(this);
			}
			else
			{
				openConfig.WindowState = FormWindowState.Normal;
			}
			openConfig.Show();
		}

		/// <summary>
		/// Brings the hidden form back; it follows the same steps as mnuOpenInterface_Click.
		/// </summary>
		public void NotifyIcon_DoubleClick(System.Object sender, System.EventArgs e)
		{
			this.Visible = true;
			if (this.WindowState == FormWindowState.Minimized)
			{
				this.WindowState = FormWindowState.Normal;
			}
		}
		/// <summary>
		/// Idle counter. TimerStatus adds one every 3000 ms, and UserActivity and Form_Load reset
		/// it. Passing 600 ticks therefore means about 30 minutes without mouse movement over the
		/// form, the message list or either tree, and the application then exits.
		/// </summary>
		int finalCountdown = 0;
		public void TimerStatus_Tick(System.Object sender, System.EventArgs e)
		{
			finalCountdown += 1;
			if (finalCountdown > 600)
			{
				if (myController != null)
				{
					myController.Refresh();
				}
				Application.Exit();
			}
			RefreshNotificationIcon();
		}

		/// <summary>
		/// All three tray icons route here, and the shared menu is shown on release of the right
		/// button.
		/// </summary>
		public void NotifyRun_MouseUp(System.Object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				SysTrayMenu.Show();
			}
		}


		/// <summary>
		/// Application.Exit is the way out, because the form hides instead of closing when the user
		/// closes its window (see frmMain_FormClosing).
		/// </summary>
		public void QuitToolStripMenuItem_Click(System.Object sender, System.EventArgs e)
		{
			if (myController != null)
			{
				myController.Refresh();
			}
			Application.Exit();
		}

		public void mnuStartService_Click(System.Object sender, System.EventArgs e)
		{
			initializeWCFServiceEndPoint();
			StartService();
		}
		/// <summary>
		/// Start does not wait for Running, so the status shown at once may still be a pending
		/// state; TimerStatus updates it within 3 seconds. A null myController throws inside the
		/// try and is reported the same way as a failed start.
		/// </summary>
		private void StartService()
		{
			try
			{
				myController.Start();
				RefreshNotificationIcon();
			}
			catch
			{
				MessageBox.Show("Could not start service");
			}
		}
		/// <summary>
		/// Stop is not waited on either. Afterwards the channel factory is closed, or aborted if a
		/// graceful close throws, so every start path first rebuilds it through
		/// initializeWCFServiceEndPoint.
		/// </summary>
		private void StopService()
		{
			try
			{
				if (myController.CanStop)
				{
					myController.Stop();
				}
				else
				{
					MessageBox.Show("Service cannot be stopped");
				}
			}
			catch
			{
				MessageBox.Show("Service cannot be stopped");
			}
			if (channelFactory != null)
			{
				try
				{
					channelFactory.Close();
				}
				catch (Exception ex)
				{
					channelFactory.Abort();
				}
			}
		}
		public void mnuStopService_Click(System.Object sender, System.EventArgs e)
		{
			StopService();
		}

		/// <summary>
		/// With no file name given, the dialog opens in the folder of the current mCLLocation and
		/// preselects that file if it still exists. Only OK with a non-empty name is accepted. The
		/// choice is saved to the config, and ReloadSettings then restarts the service.
		/// </summary>
		private void BrowseForConnectionFile(string FileName = "")
		{
			try
			{
				FileDialog.Filter = "mcl/mei files|*.mcl; *.mei";
				FileDialog.FileName = FileName;
				if (string.IsNullOrEmpty(FileName))
				{
					string sInstallFolder = mCLLocation;
					if (!string.IsNullOrEmpty(sInstallFolder))
					{
						if (System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(sInstallFolder)))
						{
							FileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(sInstallFolder);
						}
						if (System.IO.File.Exists(sInstallFolder))
						{
							FileDialog.FileName = System.IO.Path.GetFileName(sInstallFolder);
						}
						else
						{
							FileDialog.FileName = "";
						}
					}
				}
				if (FileDialog.ShowDialog() == DialogResult.OK & FileDialog.FileName != "")
				{
					mCLLocation = FileDialog.FileName;
					ConfigFile.ConnectionFile = mCLLocation;
					ConfigFile.Save();
					ReloadSettings();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Skips a tick while the previous read is still running, so at most one background refresh
		/// runs at a time.
		/// </summary>
		public void TimerEventRefresh_Tick(System.Object sender, System.EventArgs e)
		{
			if (!BackgroundWorker1.IsBusy)
			{
				BackgroundWorker1.RunWorkerAsync();
			}
		}

		/// <summary>
		/// Runs on a worker thread and only fills newEvents and tnObjectList. The controls are
		/// updated later, on the UI thread, in RunWorkerCompleted.
		/// </summary>
		public void BackgroundWorker1_DoWork(System.Object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			try
			{
				ReadEventLog();
				UpdateTreeNodes();
			}
			catch (Exception ex)
			{
				logger.Debug(ex);
			}
		}
		/// <summary>
		/// HResult of the last error shown. A failure that repeats every cycle with the same
		/// HResult produces one message box, and a different HResult is shown again.
		/// </summary>
		long BackgroundWorker1_RunWorkerCompleted_LastError = 0;
		public void BackgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			try
			{
				// Inserting each item at index 0 puts the newest log lines at the top: items read
				// in file order a, b, c end up listed as c, b, a.
				foreach (ListViewItem li in newEvents)
					lvwMessages.Items.Insert(0, li);

				newEvents.Clear();

				UpdatingTreeviewListOfFilesToImport();
				RefreshTreeNodes();

				// The counter starts at 1, and the full rebuild runs when it reaches 20, after
				// which it resets to 1. So the first rebuild comes on the 20th completion and
				// later ones on every 19th, just under a minute apart at the 3-second interval.
				if (BackgroundWorker1_RunWorkerCompleted_count % 20 == 0)
				{
					BuildDatabaseConnectionTreeNodes();
					BackgroundWorker1_RunWorkerCompleted_count = 1;
				}
				else
					BackgroundWorker1_RunWorkerCompleted_count += 1;

			}
			catch (Exception ex)
			{
				if (BackgroundWorker1_RunWorkerCompleted_LastError != ex.HResult)
				{
					MessageBox.Show(ex.Message);
					BackgroundWorker1_RunWorkerCompleted_LastError = ex.HResult;
				}
			}
		}

		/// <summary>
		/// Replaces the file-queue tree with the nodes that UpdateTreeNodes built, keeping
		/// expansion by top-level position: if node 0 was expanded before the swap, the new node 0
		/// is expanded after it. If the worker built no node this cycle, the tree is left empty.
		/// BeginUpdate and EndUpdate stop the control from redrawing between the clear and the
		/// refill.
		/// </summary>
		public void UpdatingTreeviewListOfFilesToImport()
		{
			logger.Trace("Updating Treeview List Of Files To Import");
			tvwFileQueue.BeginUpdate();
			List<string> modifyNodePath = new List<string>();
			modifyNodePath.Clear();
			foreach (TreeNode fi in tvwFileQueue.Nodes)
			{
				if (fi.IsExpanded)
					modifyNodePath.Add(fi.Index.ToString());
			}
			tvwFileQueue.Nodes.Clear();

			foreach (TreeNode objectNode in tnObjectList)
			{
				tvwFileQueue.Nodes.Add(objectNode);
			}
			// Cleared so that each node is added only once; a TreeNode can belong to only one
			// tree.
			tnObjectList.Clear();
			foreach (var nodePath in modifyNodePath)
			{
				foreach (TreeNode fi in tvwFileQueue.Nodes)
				{
					if (fi.Index.ToString() == nodePath)
						fi.Expand();
				}
			}
			tvwFileQueue.EndUpdate();
		}

		ManageApps manageApps;
		public void mnuAddApplication_Click(object sender, EventArgs e)
		{
			// More than one root node means several databases are listed, and the message warns
			// that a new application applies to all of them.
			if (tvwDatabaseDetails.Nodes.Count > 1)
			{
				Interaction.MsgBox("Applications will be run against all databases.", MsgBoxStyle.Information);
			}
			// AppToLoad is cleared here and set to the node text for Edit; ManageApps reads it
			// when shown.
			manageApps.AppToLoad = "";
			manageApps.ShowDialog();

		}
		/// <summary>
		/// Offers only Run Application, plus Remove Gateway for a level 0 node that
		/// BuildDatabaseConnectionTreeNodes tagged as Gateway. Add, Edit and Remove are always
		/// hidden here. With no selected node the property access throws, and the menu is cancelled
		/// instead of opening.
		/// </summary>
		public void ctxApplication_Opening(Object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				mnuRunApplication.Visible = true;
				mnuRemoveGateway.Visible = false;
				mnuAddApplication.Visible = false;
				mnuEditApplication.Visible = false;
				mnuRemoveApplication.Visible = false;
				if (tvwDatabaseDetails.SelectedNode.Level == 0 && (tvwDatabaseDetails.SelectedNode.Tag != null) && tvwDatabaseDetails.SelectedNode.Tag.ToString() == "Gateway")
				{
					mnuRemoveGateway.Visible = true;
				}
			}
			catch
			{
				e.Cancel = true;
			}
		}
		public void mnuEditApplication_Click(System.Object sender, System.EventArgs e)
		{
			manageApps.AppToLoad = tvwDatabaseDetails.SelectedNode.Text;
			manageApps.ShowDialog();
		}
		public void mnuRemoveApplication_Click(System.Object sender, System.EventArgs e)
		{
			// The selected node's text is the name removed from every connection, after a Yes
			// confirmation.
			string name = tvwDatabaseDetails.SelectedNode.Text;
			if (Interaction.MsgBox(string.Format("Are you sure you want to remove '{0}'. This will remove the application from all your connections.", name), MsgBoxStyle.Critical | MsgBoxStyle.Question | MsgBoxStyle.YesNo) == MsgBoxResult.Yes)
			{
				ConfigFile.RemoveApp(name);
				ConfigFile.Save();
				ReloadSettings();
			}
		}
		/// <summary>
		/// Right-click handler that opens ctxApplication at the pointer. For an Importer node, or
		/// its FolderPath child, the folder is the text after the first colon: "Import Folder:
		/// C:\Data" splits into "Import Folder" and " C:\Data", which is trimmed to C:\Data; the
		/// limit of 2 keeps the drive colon inside the path. If a service database has an importer
		/// with that folder and the folder does not exist on disk, no menu is shown.
		/// </summary>
		public void tvwDatabaseDetails_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			bool FolderExists = true;

			if (e.Button != MouseButtons.Right)
				return;

			if (e.Node != null && (e.Node.Name == "FolderPath" || e.Node.Name == "Importer"))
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

				folderPath = folderPath.Split(new char[] { ':' }, 2)[1].Trim();

				var database = serverService.Databases().FirstOrDefault(a => a.ImporterList.Any(b => b.ImportFolder == folderPath));
				var importer = database?.ImporterList.FirstOrDefault(a => a.ImportFolder == folderPath);

				if (importer != null)
				{
					if (!System.IO.Directory.Exists(importer.ImportFolder))
						FolderExists = false;
				}
			}

			if (!FolderExists)
				return;

			//select the item clicked.
			tvwDatabaseDetails.SelectedNode = tvwDatabaseDetails.GetNodeAt(e.X, e.Y);

			// The selection is set just above because a right-click does not move the TreeView
			// selection by itself, and the menu handlers read SelectedNode.
			ctxApplication.Show(this.tvwDatabaseDetails, e.X, e.Y);
		}

		/// <summary>
		/// Debug-only button that sends a service-defined custom command, like the queue buttons.
		/// </summary>
		public void btnImporterRecheckInMinutes_Click(System.Object sender, System.EventArgs e)
		{
			myController.ExecuteCommand(203);
		}

		public void btnImporterCleanup_Click(System.Object sender, System.EventArgs e)
		{
			myController.ExecuteCommand(204);
		}
		#endregion

		#region Methods
		/// <summary>
		/// Hides the form instead of closing it when the user closes the window, so the process and
		/// its tray icons stay. Other close reasons, such as Application.Exit, are let through.
		/// </summary>
		public void frmMain_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.UserClosing)
			{
				this.Visible = false;
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Makes sure FileImporterPath names an existing file. If it does not, the same file name
		/// is tried under two fixed install folders, first on C: and then on D:, and otherwise the
		/// user is asked to browse for it. The folder that is found then serves as the place where
		/// CheckAppLocation looks for applications whose paths no longer exist. The config is saved
		/// and reloaded only if something changed.
		/// </summary>
		private void CheckConfigFile()
		{
			try
			{
				bool changesMade = false;
				string newFolder = "";
				if (System.IO.File.Exists(ConfigFile.FileImporterPath) == false)
				{
					// try to look for the golbal install folder
					string filename = System.IO.Path.GetFileName(ConfigFile.FileImporterPath);
					if (System.IO.File.Exists(System.IO.Path.Combine("C:\\Program Files\\Monitor Pro\\Monitor-Pro 5\\bin\\", filename)))
					{
						// file exists.
						newFolder = "C:\\Program Files\\Monitor Pro\\Monitor-Pro 5\\bin\\";
						ConfigFile.FileImporterPath = System.IO.Path.Combine(newFolder, filename);
						changesMade = true;
					}
					else if (System.IO.File.Exists(System.IO.Path.Combine("D:\\Program Files\\Monitor Pro\\Monitor-Pro 5\\bin\\", filename)))
					{
						// file exists.
						ConfigFile.FileImporterPath = System.IO.Path.Combine("D:\\Program Files\\Monitor Pro\\Monitor-Pro 5\\bin\\", filename);
						newFolder = "D:\\Program Files\\Monitor Pro\\Monitor-Pro 5\\bin\\";
						changesMade = true;
					}
					else
					{
						Interaction.MsgBox("An installation of MP Desktop is a requirement for the Monitor-Pro Service to function, and has not been located on this PC." + "\r\n\r\n" + "Please install MP Desktop (note that it does not need to be activated).  If it has been installed in a non-standard folder please browse to the file MP5 File Importer.exe", MsgBoxStyle.Exclamation, "MP5 Service");
						FileDialog.Filter = "Executable files|MP5 File Importer.exe";
						FileDialog.FileName = "";
						string sInstallFolder = ConfigFile.FileImporterPath;
						if (!string.IsNullOrEmpty(sInstallFolder))
						{
							if (System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(sInstallFolder)))
							{
								FileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(sInstallFolder);
							}
							if (System.IO.File.Exists(sInstallFolder))
							{
								FileDialog.FileName = System.IO.Path.GetFileName(sInstallFolder);
							}
							else
							{
								FileDialog.FileName = "";
							}
						}
						if (FileDialog.ShowDialog() == DialogResult.OK & FileDialog.FileName != "")
						{
							newFolder = System.IO.Path.GetDirectoryName(FileDialog.FileName);
							ConfigFile.FileImporterPath = FileDialog.FileName;
							changesMade = true;
						}
					}
				}
				else
				{
					// When the importer already exists, its own folder is still used as the place
					// to look for applications that cannot be found.
					newFolder = System.IO.Path.GetDirectoryName(ConfigFile.FileImporterPath);
				}
				// check all the apps as well
				foreach (string s in ConfigFile.ApplicationList)
				{
					if ((s.Length > 0))
					{
						CheckAppLocation(s, newFolder, ref changesMade);
					}
				}
				if ((changesMade))
				{
					ConfigFile.Save();
					ReloadSettings();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		/// <summary>
		/// Rebuilds the application's record from config values. Only if its Path does not exist
		/// does it look for the same file name in sNewPath; if found, the record is saved with that
		/// path, its LastRun set to now, and changesMade set. Example: Path points to an old
		/// folder's Tool.exe that no longer exists, and sNewPath contains Tool.exe, so Path becomes
		/// sNewPath\Tool.exe. A non-numeric Interval makes int.Parse throw, which is shown in a
		/// message box; a non-numeric Timeout becomes 0.
		/// </summary>
		private void CheckAppLocation(string App, string sNewPath, ref bool changesMade)
		{
			try
			{
				MP5Application locationApp = new MP5Application();
				locationApp.Name = App;
				locationApp.Interval = int.Parse(ConfigFile.AppData(App, "Interval"));
				string to = ConfigFile.AppData(App, "Timeout");
				locationApp.TimeOut = Information.IsNumeric(to) ? int.Parse(to) : default(int);
				locationApp.Path = ConfigFile.AppData(App, "Path");
				locationApp.LastRun = DateTime.Now;
				string filename = System.IO.Path.GetFileName(locationApp.Path);
				
				if ((System.IO.File.Exists(locationApp.Path)))
				{
					// file exists.
					return;
				}else{
					// does not exist, try in the given location
					if((System.IO.File.Exists(System.IO.Path.Combine(sNewPath, filename))))
					{
						// file exists in new location
						locationApp.Path = System.IO.Path.Combine(sNewPath, filename);
						ConfigFile.SaveApp(locationApp);
						changesMade = true;
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		/// <summary>
		/// The debug-only buttons follow ConfigFile.DebugMode. ReloadSettings(true) reloads without
		/// restarting the service. The importer and connection-file checks then run; each may save
		/// the config, and the importer check and the browse dialog also call ReloadSettings, which
		/// does restart the service.
		/// </summary>
		public void Form_Load(System.Object sender, System.EventArgs e)
		{
			btnOpenConfigFile.Text = "Configuration";
			try
			{ 
				finalCountdown = 0;
				if (ConfigFile != null && ConfigFile.DebugMode)
				{
					btnProcessAppQ.Visible = true;
					btnProcessFileQ.Visible = true;
					btnImporterRecheckInMinutes.Visible = true;
					btnImporterCleanup.Visible = true;
				}
				else
				{
					btnProcessAppQ.Visible = false;
					btnProcessFileQ.Visible = false;
					btnImporterRecheckInMinutes.Visible = false;
					btnImporterCleanup.Visible = false;
				}
				if (ConfigFile != null)
				{
					ReloadSettings(true);
				}
				CheckConfigFile();
				CheckConnectionSetting();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		/// <summary>
		/// Runs only when the file at mCLLocation does not exist. It looks for the same file name
		/// under a fixed subfolder of ALLUSERSPROFILE, then in a fixed program folder, and saves
		/// the first match. Otherwise the user browses with that name prefilled. A match saved here
		/// is not followed by ReloadSettings, unlike the browse path.
		/// </summary>
		public void CheckConnectionSetting()
		{
			try
			{
				if ((System.IO.File.Exists(mCLLocation) == false))
				{
					string filename = System.IO.Path.GetFileName(mCLLocation);
					string folder = System.Environment.GetEnvironmentVariable("ALLUSERSPROFILE");
					folder = System.IO.Path.Combine(folder, "Monitor-Pro/Monitor-Pro 5");
					if (System.IO.File.Exists(System.IO.Path.Combine(folder, filename)))
					{
						//file exists
						mCLLocation = System.IO.Path.Combine(folder, filename);
						ConfigFile.ConnectionFile = mCLLocation;
						ConfigFile.Save();
					}
					else if (System.IO.File.Exists(System.IO.Path.Combine("C:\\Program Files\\Monitor Pro\\Monitor-Pro 5\\bin", filename)))
					{
						mCLLocation = System.IO.Path.Combine("C:\\Program Files\\Monitor Pro\\Monitor-Pro 5\\bin", filename);
						ConfigFile.ConnectionFile = mCLLocation;
						ConfigFile.Save();
					}
					else
					{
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
		/// Recreates myController and reads mCLLocation from the current ConfigFile. Unless
		/// bSkipServiceRestart is set, it then restarts the service and sleeps one second on the UI
		/// thread. Finally it reloads ConfigFile from disk and rebuilds the icons and the database
		/// tree. Any exception makes btnReload visible so the user can retry.
		/// </summary>
		public void ReloadSettings(bool bSkipServiceRestart = false)
		{
			try
			{
				logger.Log(NLog.LogLevel.Info, "Settings have been changed, please wait until the next refresh for the changes to be reflected...");
				myController = new System.ServiceProcess.ServiceController("MonitorProService");
				try
				{
					// Swallowed so that a failing read of ConnectionFile does not stop the reload.
					mCLLocation = ConfigFile.ConnectionFile;
				}
				catch
				{
				}
				if (!bSkipServiceRestart)
				{
					RestartService();
					System.Threading.Thread.Sleep(1000);
				}
				ConfigFile = new ConfigFile();
				RefreshNotificationIcon();
				BuildDatabaseConnectionTreeNodes();
			}
			catch
			{
				btnReload.Visible = true;
			}
		}
		/// <summary>
		/// Leaves one tray icon visible: the run icon for Running, the stop icon for any other
		/// status such as Stopped or StartPending, and the warning icon when the controller is null
		/// or any call throws. When myController is null it retries creating it; reading Status
		/// forces the lookup, so a service that cannot be found throws here and leaves the field
		/// null.
		/// </summary>
		private void RefreshNotificationIcon()
		{
			if (myController == null)
			{
				try
				{
					myController = new System.ServiceProcess.ServiceController("MonitorProService");
					myController.Status.ToString();
				}
				catch (Exception ex)
				{
					myController = null;
				}
			}
			try
			{
				if (myController != null)
				{
					myController.Refresh();
					string status = myController.Status.ToString();
					lblServiceStatus.Text = "Status: " + status;
					mCLLocation = ConfigFile.ConnectionFile;
					if ((status == "Running"))
					{
						NotifyRun.Visible = true;
						NotifyStop.Visible = false;
						NotifyWarning.Visible = false;
						btnOpenConfigFile.Enabled = true;
						btnRestartService.Enabled = true;
						btnStartService.Enabled = false;
						btnStopService.Enabled = true;
						btnReload.Visible = false;
					}
					else
					{
						NotifyRun.Visible = false;
						NotifyStop.Visible = true;
						NotifyWarning.Visible = false;
						btnOpenConfigFile.Enabled = true;
						btnRestartService.Enabled = true;
						btnStartService.Enabled = true;
						btnStopService.Enabled = false;
					}
				}
				else
				{
					NotifyRun.Visible = false;
					NotifyStop.Visible = false;
					NotifyWarning.Visible = true;
					btnStartService.Enabled = false;
					btnStopService.Enabled = false;
					btnOpenConfigFile.Enabled = false;
					btnRestartService.Enabled = false;
					lblServiceStatus.Text = string.Format("Status: {0}", "ServiceError!");
				}
			}
			catch
			{
				NotifyRun.Visible = false;
				NotifyStop.Visible = false;
				NotifyWarning.Visible = true;
				btnStartService.Enabled = false;
				btnStopService.Enabled = false;
				btnOpenConfigFile.Enabled = false;
				btnRestartService.Enabled = false;
				lblServiceStatus.Text = string.Format("Status: {0}", "ServiceError!");
			}
		}

		#region Import
		/// <summary>
		/// Rereads the whole log file next to the config file each cycle, splitting lines on "|". A
		/// five-field line is read as number, time, level, an unused field and message. It is added
		/// only if its time is later than the high-water mark, or equal with a larger number. For
		/// example, with the mark at time T and number 7, a line at T numbered 8 is added and one
		/// at T numbered 7 is skipped. WARN, ERROR, DEBUG and TRACE map to image keys, and any
		/// other level maps to Information.
		/// </summary>
		private void ReadEventLog()
		{
			try
			{
				DateTime parentDate;
				ListViewItem lvi = new ListViewItem();
				using (var parser = new Microsoft.VisualBasic.FileIO.TextFieldParser(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(ConfigFile.ConfigFilePath), "MonitorProService.log")))
				{
					parser.SetDelimiters("|");
					parentDate = default(DateTime);
					while (!parser.EndOfData)
					{
						//Processing row
						var fields = parser.ReadFields();
						if (Information.IsDate(fields[0]))
						{
							parentDate = DateTime.Parse(fields[0]);
						}
						if (fields.Length == 5)
						{
							bool isIntSuccess = int.TryParse(fields[0], out int intNumber);
							DateTime datDate = DateTime.Parse(fields[1]);
							if (datDate > LastDisplayLogTime | (datDate == LastDisplayLogTime && intNumber > LastDisplayLogNumber))
							{
								string entryType;
								switch (fields[2])
								{
									case "WARN":
										entryType = "Warning";
										break;
									case "ERROR":
										entryType = "Error";
										break;
									case "DEBUG":
										entryType = "Debugging";
										break;
									case "TRACE":
										entryType = "Trace";
										break;
									default:
										entryType = "Information";
										break;
								}
								lvi = new ListViewItem(datDate.ToString(System.Globalization.CultureInfo.CurrentCulture), entryType);
								lvi.SubItems.Add(fields[4]);
								newEvents.Add(lvi);

								LastDisplayLogTime = datDate;
								if (isIntSuccess)
								{
									LastDisplayLogNumber = intNumber;
								}
							}
						}
						else
						{
							if (parentDate > LastDisplayLogTime)
							{
								lvi = new ListViewItem(LastDisplayLogTime.ToString(), "Error");
								lvi.SubItems.Add(fields[0]);
								newEvents.Add(lvi);

							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(string.Format("Exception:{0}", ex.Message));
			}
		}
		/// <summary>
		/// Worker-thread half of the file-queue refresh. It builds one detached root node titled
		/// with the in-progress count and the queue length, for example "File Queue (2 in progress
		/// of 5)", with one child per queued file, and leaves it in tnObjectList for
		/// UpdatingTreeviewListOfFilesToImport. RestartWCFConnectionIfNecessary runs first so that
		/// a faulted proxy is replaced before it is called.
		/// </summary>
		private void UpdateTreeNodes()
		{
			try
			{
				TreeNode newTreeNode = new TreeNode();
				TreeNode tn = new TreeNode();

				RestartWCFConnectionIfNecessary();
				if ((myController != null && myController.Status == System.ServiceProcess.ServiceControllerStatus.Running))
				{
					if ((serverService.ServiceInitialised() == true))
					{
						tn = new TreeNode();
						var allFiles = serverService.FileQueue();
						tn.Text = "File Queue (" + serverService.GetCurrentProcessCount() + " in progress of " + (allFiles?.Count ?? 0) + ")";
						foreach (var mes in allFiles)
						{
							newTreeNode = new TreeNode { Text = mes.FileName.ToString() + "(Database: " + mes.Database.DatabaseName.ToString() + ", Importer: " + mes.Importer.ImporterName.ToString() + ")" };
							tn.Nodes.Add(newTreeNode);
						}
						tnObjectList.Add(tn);
					}
					else if (serverService.Databases().Count == 0)
					{
						tn.Text = "No databases found, please add one!";
						tnList.Add(tn);
					}
					else
					{
						tn.Text = "Service starting...";
						tnList.Add(tn);
					}
				}
			}
			catch (Exception ex)
			{
				logger.Debug(ex);
			}
		}
		/// <summary>
		/// Rebuilds the database tree in serverService.Databases() order. Each root holds either a
		/// login-failure line, or an Importers folder (omitted for gateways) followed by an
		/// Applications folder. Importer nodes are named Importer and have one FolderPath child.
		/// Application nodes are named Application and have Last Run and Next Run children, plus
		/// Timeout and App Path only when those are set. The click, menu and refresh code rely on
		/// these names, the Gateway tag and these positions. If the service is Running but not
		/// initialised, the tree is left empty; if it is not Running, the tree is not touched.
		/// </summary>
		public void BuildDatabaseConnectionTreeNodes()
		{
			try
			{
				if (myController != null && myController.Status == System.ServiceProcess.ServiceControllerStatus.Running)
				{
					tvwDatabaseDetails.Nodes.Clear();
					if (serverService.ServiceInitialised())
					{
						foreach (var database in serverService.Databases())
						{
							var dbNode = new TreeNode() { Text = database.DatabaseName };
							if (database.LoginIssues)
							{
								var tn = new TreeNode("<Login failed or insufficient permissions>");
								dbNode.Nodes.Add(tn);
								dbNode.Expand();
								if (database.IsGatewayDatabase)
									dbNode.Tag = "Gateway";
							}
							else
							{
								if (!database.IsGatewayDatabase)
								{
									var tn = new TreeNode("Importers (" + database.ImporterList.Count + ")") { Name = "ImporterRoot" };
									dbNode.Nodes.Add(tn);
									foreach (MP5Database.ImporterDetails importer in database.ImporterList)
									{
										TreeNode ti = new TreeNode(importer.ImporterName) { Name = "Importer" };
										ti.Nodes.Add(new TreeNode((System.IO.Directory.Exists(importer.ImportFolder) == true ? "Import Folder: " : "Invalid Folder: ") + importer.ImportFolder) { Name = "FolderPath" });
										// The folder is checked on every build and refresh, so a
										// folder that disappears is shown as invalid on the next
										// cycle.
										ti.Text += System.IO.Directory.Exists(importer.ImportFolder) == false ? " (Invalid Folder)" : "";
										tn.Nodes.Add(ti);
									}
								}
								else
								{
									dbNode.Tag = "Gateway";
								}
								var ta = new TreeNode("Applications (" + database.ApplicationList.Count + ")") { Name = "AppRoot" };
								dbNode.Nodes.Add(ta);
								foreach (var app in database.ApplicationList)
								{
									TreeNode ti = new TreeNode(app.Name + " | " + (app.Status == MP5Application.eAppStatus.Waiting ? "Ready" : "Running")) { Name = "Application" };
									ti.Nodes.Add(new TreeNode("Last Run: " + Strings.FormatDateTime(Convert.ToDateTime(app.LastRun), DateFormat.GeneralDate)));
									ti.Nodes.Add(new TreeNode("Next Run: " + Strings.FormatDateTime(Convert.ToDateTime(app.NextRun), DateFormat.GeneralDate)));
									if (app.TimeOut > 0)
									{
										ti.Nodes.Add(new TreeNode("Timeout: " + app.TimeOut.ToString()));
									}
									if ((!string.IsNullOrEmpty(app.Path)))
									{
										ti.Nodes.Add(new TreeNode("App Path: " + app.Path));
									}
									ta.Nodes.Add(ti);
								}
							}
							tvwDatabaseDetails.Nodes.Add(dbNode);
						}
					}
				}
			}
			catch (Exception ex)
			{
				logger.Debug(ex);
			}
		}
		/// <summary>
		/// Runs on the UI thread each cycle. It shows a placeholder line for a stopped or
		/// initialising service, and rebuilds the tree when it is empty or holds only a
		/// placeholder. Otherwise it updates existing nodes in place through
		/// ProcessDatabaseTreeNode. The placeholder texts compared here must match the ones added
		/// below.
		/// </summary>
		public void RefreshTreeNodes()
		{
			RestartWCFConnectionIfNecessary();
			if (myController != null && myController.Status == System.ServiceProcess.ServiceControllerStatus.Running)
			{
				if ((serverService.ServiceInitialised() == true))
				{
					if (tvwDatabaseDetails.Nodes.Count == 0 || (tvwDatabaseDetails.Nodes.Count == 1 && (tvwDatabaseDetails.Nodes[0].Text == "service not running" | tvwDatabaseDetails.Nodes[0].Text == "Service starting...")))
					{
						BuildDatabaseConnectionTreeNodes();
					}
					else
					{
						foreach (TreeNode child in tvwDatabaseDetails.Nodes)
						{
							ProcessDatabaseTreeNode(child);
						}
					}
					if (serverService.Databases().Count == 0)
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
		/// Updates node texts in place, recursing through the subtree. It rebuilds the whole tree
		/// whenever a level 2 node no longer lines up with the service data, meaning its database
		/// root text differs from the database at that index or its text no longer starts with the
		/// item's name. Example: if an application is removed and the next one moves into its
		/// index, the name check fails and the tree is rebuilt. Child positions follow the build
		/// order, with Last Run at 0 and Next Run at 1.
		/// </summary>
		private void ProcessDatabaseTreeNode(TreeNode n)
		{
			try
			{
				if (myController != null && myController.Status == System.ServiceProcess.ServiceControllerStatus.Running && serverService.ServiceInitialised() == true)
				{
					if (n.Level == 2)
					{
						// application
						if (n.Name == "Application")
						{
							if (serverService.Databases().Count > 0)
							{
								MP5Application o = serverService.Databases()[n.Parent.Parent.Index].ApplicationList[n.Index];
								if (n.Parent.Parent.Text == serverService.Databases()[n.Parent.Parent.Index].DatabaseName && (n.Text.StartsWith(o.Name)))
								{

									n.Text = o.Name + " | " + (o.Status == MP5Application.eAppStatus.Waiting ? "Ready" : "Running");
									n.Nodes[0].Text = "Last Run: " + Strings.FormatDateTime(o.LastRun, DateFormat.GeneralDate);
									n.Nodes[1].Text = "Next Run: " + Strings.FormatDateTime(o.NextRun, DateFormat.GeneralDate);
									if (o.TimeOut > 0)
									{
										n.Nodes[2].Text = "Timeout: " + o.TimeOut.ToString();
									}
									if ((!string.IsNullOrEmpty(o.Path)))
									{
										n.Nodes[3].Text = "App Path: " + o.Path;
									}
								}
								else
								{
									BuildDatabaseConnectionTreeNodes();
								}
							}
							else
							{
								tvwDatabaseDetails.Nodes.Clear();
							}
						}
						//importer
						if (n.Name == "Importer")
						{
							var databases = serverService.Databases();
							MP5Database.ImporterDetails o = databases[n.Parent.Parent.Index].ImporterList[n.Index];
							if (databases[n.Parent.Parent.Index].ImporterList.Any() && n.Parent.Parent.Text == databases[n.Parent.Parent.Index].DatabaseName && n.Text.StartsWith(o.ImporterName))
							{
								n.Text = o.ImporterName;
								n.Nodes[0].Text = (System.IO.Directory.Exists(o.ImportFolder) == true ? "Import Folder: " : "Invalid Folder: ") + o.ImportFolder;
								n.Text += System.IO.Directory.Exists(o.ImportFolder) == false ? " (Invalid Folder)" : "";
							}
							else
							{
								BuildDatabaseConnectionTreeNodes();
							}
						}
					}

					TreeNode t = new TreeNode();
					foreach (TreeNode child in n.Nodes)
					{
						ProcessDatabaseTreeNode(child);
					}
				}
			}
			catch (Exception ex)
			{
				logger.Debug(ex);
			}
		}

		#endregion
		/// <summary>
		/// Unlike btnRestartService_Click, this does not call Stop and Start. It rebuilds the
		/// channel, then sends custom command 200, and only while the service is Running.
		/// </summary>
		private void RestartService()
		{
			initializeWCFServiceEndPoint();
			if ((myController != null && myController.Status == System.ServiceProcess.ServiceControllerStatus.Running))
			{
				myController.ExecuteCommand(200);
			}
		}
		#endregion

		/// <summary>
		/// Wired to MouseMove on the form, both trees and the message list, and keeps TimerStatus
		/// from reaching its idle limit.
		/// </summary>
		public void UserActivity(System.Object sender, MouseEventArgs e)
		{
			finalCountdown = 0;
		}

		public void mnuOpenInterface_Click(System.Object sender, System.EventArgs e)
		{
			this.Visible = true;
			if (this.WindowState == FormWindowState.Minimized)
			{
				this.WindowState = FormWindowState.Normal;
			}
		}

		/// <summary>
		/// A faulted WCF channel cannot be reused, so it is aborted and a new factory and proxy are
		/// built; channels in any other state are left alone.
		/// </summary>
		private void RestartWCFConnectionIfNecessary()
		{
			ICommunicationObject icommunication = (ICommunicationObject)serverService;
			if (icommunication.State == CommunicationState.Faulted)
			{
				icommunication.Abort();
				initializeWCFServiceEndPoint();
			}
		}
	}
}
