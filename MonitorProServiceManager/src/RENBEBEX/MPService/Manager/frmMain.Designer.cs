using NLog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceProcess;
using System.Windows.Forms;

namespace RENBEBEX.MPService.Manager
{
    public partial class frmMain : System.Windows.Forms.Form
    {

        // Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && this.components != null)
                {
                    this.components.Dispose();
                }

                if (disposing && this._serviceController != null)
                {
                    this._serviceController.Dispose();
                }

                if (disposing && this._openConfig != null)
                {
                    this._openConfig.Dispose();

                }

                if (disposing && this._manageApps != null)
                {
                    this._manageApps.Dispose();

                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        internal System.Windows.Forms.Button btnRestartService;
        internal System.Windows.Forms.Button btnOpenConfigFile;
        internal System.Windows.Forms.NotifyIcon NotifyStop;
        internal System.Windows.Forms.Timer TimerStatus;
        internal System.Windows.Forms.ToolStripMenuItem mnuQuitApp;
        internal System.Windows.Forms.ContextMenuStrip SysTrayMenu;
        internal System.Windows.Forms.ToolStripMenuItem mnuStopService;
        internal System.Windows.Forms.ToolStripMenuItem mnuStartService;
        internal System.Windows.Forms.OpenFileDialog FileDialog;
        internal System.Windows.Forms.NotifyIcon NotifyWarning;
        internal System.Windows.Forms.NotifyIcon NotifyRun;
        internal System.Windows.Forms.Timer TimerEventRefresh;
        internal System.ComponentModel.BackgroundWorker BackgroundWorker1;
        internal System.Windows.Forms.ImageList ImageList1;
        internal System.Windows.Forms.ListView lvwMessages;
        internal System.Windows.Forms.ColumnHeader Time;
        internal System.Windows.Forms.ColumnHeader Message;
        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.TreeView tvwDatabaseDetails;
        internal System.Windows.Forms.Label lblDatabases;
        internal System.Windows.Forms.StatusStrip StatusStrip1;
        internal System.Windows.Forms.LinkLabel lnkRefresh;
        internal System.Windows.Forms.ContextMenuStrip ctxApplication;
        internal System.Windows.Forms.Button btnProcessFileQ;
        internal System.Windows.Forms.Button btnProcessAppQ;
        internal System.Windows.Forms.Button btnStopService;
        internal System.Windows.Forms.Button btnStartService;
        internal System.Windows.Forms.Label lblServiceStatus;
        internal System.Windows.Forms.ToolStripMenuItem mnuOpenInterface;
        internal System.Windows.Forms.ToolStripSeparator ToolStripSeparator1;
        internal System.Windows.Forms.Button btnReload;
        internal System.Windows.Forms.Button btnImporterRecheckInMinutes;
        internal System.Windows.Forms.Button btnImporterCleanup;
        internal System.Windows.Forms.Label lblImportQueue;

        internal System.Windows.Forms.TreeView tvwFileQueue;
        internal System.Windows.Forms.ToolStripMenuItem mnuRunApplication;
        internal System.Windows.Forms.ToolStripMenuItem mnuRemoveGateway;
        internal System.Windows.Forms.SplitContainer SplitContainer1;
        internal System.Windows.Forms.SplitContainer SplitContainer2;

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.btnRestartService = new System.Windows.Forms.Button();
            this.btnOpenConfigFile = new System.Windows.Forms.Button();
            this.NotifyStop = new System.Windows.Forms.NotifyIcon(this.components);
            this.SysTrayMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuStopService = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStartService = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenInterface = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuQuitApp = new System.Windows.Forms.ToolStripMenuItem();
            this.NotifyRun = new System.Windows.Forms.NotifyIcon(this.components);
            this.TimerStatus = new System.Windows.Forms.Timer(this.components);
            this.FileDialog = new System.Windows.Forms.OpenFileDialog();
            this.NotifyWarning = new System.Windows.Forms.NotifyIcon(this.components);
            this.TimerEventRefresh = new System.Windows.Forms.Timer(this.components);
            this.BackgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.ImageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lvwMessages = new System.Windows.Forms.ListView();
            this.Time = new System.Windows.Forms.ColumnHeader();
            this.Message = new System.Windows.Forms.ColumnHeader();
            this.Label2 = new System.Windows.Forms.Label();
            this.ctxApplication = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuRunApplication = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRemoveGateway = new System.Windows.Forms.ToolStripMenuItem();
            this.tvwDatabaseDetails = new System.Windows.Forms.TreeView();
            this.lblDatabases = new System.Windows.Forms.Label();
            this.StatusStrip1 = new System.Windows.Forms.StatusStrip();
            this.svnRevision = new System.Windows.Forms.ToolStripStatusLabel();
            this.lnkRefresh = new System.Windows.Forms.LinkLabel();
            this.btnProcessFileQ = new System.Windows.Forms.Button();
            this.btnProcessAppQ = new System.Windows.Forms.Button();
            this.btnStopService = new System.Windows.Forms.Button();
            this.btnStartService = new System.Windows.Forms.Button();
            this.lblServiceStatus = new System.Windows.Forms.Label();
            this.btnReload = new System.Windows.Forms.Button();
            this.btnImporterRecheckInMinutes = new System.Windows.Forms.Button();
            this.btnImporterCleanup = new System.Windows.Forms.Button();
            this.lblImportQueue = new System.Windows.Forms.Label();
            this.tvwFileQueue = new System.Windows.Forms.TreeView();
            this.SplitContainer1 = new System.Windows.Forms.SplitContainer();
            this.SplitContainer2 = new System.Windows.Forms.SplitContainer();
            this.SysTrayMenu.SuspendLayout();
            this.ctxApplication.SuspendLayout();
            this.StatusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.SplitContainer1).BeginInit();
            this.SplitContainer1.Panel1.SuspendLayout();
            this.SplitContainer1.Panel2.SuspendLayout();
            this.SplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.SplitContainer2).BeginInit();
            this.SplitContainer2.Panel1.SuspendLayout();
            this.SplitContainer2.Panel2.SuspendLayout();
            this.SplitContainer2.SuspendLayout();
            this.SuspendLayout();
            //
            //btnRestartService
            //
            this.btnRestartService.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnRestartService.Location = new System.Drawing.Point(678, 57);
            this.btnRestartService.Name = "btnRestartService";
            this.btnRestartService.Size = new System.Drawing.Size(110, 23);
            this.btnRestartService.TabIndex = 6;
            this.btnRestartService.Text = "Restart Service";
            this.btnRestartService.UseVisualStyleBackColor = true;
            this.btnRestartService.Click += new System.EventHandler(this.btnRestartService_Click);
            //
            //btnOpenConfigFile
            //
            this.btnOpenConfigFile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnOpenConfigFile.Location = new System.Drawing.Point(678, 28);
            this.btnOpenConfigFile.Name = "btnOpenConfigFile";
            this.btnOpenConfigFile.Size = new System.Drawing.Size(110, 23);
            this.btnOpenConfigFile.TabIndex = 7;
            this.btnOpenConfigFile.Text = "Open Config File";
            this.btnOpenConfigFile.UseVisualStyleBackColor = true;
            this.btnOpenConfigFile.Click += new System.EventHandler(this.btnOpenConfigFile_Click);
            //
            //NotifyStop
            //
            this.NotifyStop.ContextMenuStrip = this.SysTrayMenu;
            this.NotifyStop.Icon = ((System.Drawing.Icon)(resources.GetObject("NotifyStop.Icon")));
            this.NotifyStop.Text = "Monitor Pro Service (stopped)";
            this.NotifyStop.DoubleClick += new System.EventHandler(this.NotifyIcon_DoubleClick);
            this.NotifyStop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.NotifyRun_MouseUp);
            //
            //SysTrayMenu
            //
            this.SysTrayMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.SysTrayMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.mnuStopService,
        this.mnuStartService,
        this.mnuOpenInterface,
        this.ToolStripSeparator1,
        this.mnuQuitApp});
            this.SysTrayMenu.Name = "SysTrayMenu";
            this.SysTrayMenu.ShowImageMargin = false;
            this.SysTrayMenu.Size = new System.Drawing.Size(129, 98);
            //
            //mnuStopService
            //
            this.mnuStopService.Name = "mnuStopService";
            this.mnuStopService.Size = new System.Drawing.Size(128, 22);
            this.mnuStopService.Text = "Stop Service";
            this.mnuStopService.Click += new System.EventHandler(this.mnuStopService_Click);
            //
            //mnuStartService
            //
            this.mnuStartService.Name = "mnuStartService";
            this.mnuStartService.Size = new System.Drawing.Size(128, 22);
            this.mnuStartService.Text = "Start Service";
            this.mnuStartService.Click += new System.EventHandler(this.mnuStartService_Click);
            //
            //mnuOpenInterface
            //
            this.mnuOpenInterface.Name = "mnuOpenInterface";
            this.mnuOpenInterface.Size = new System.Drawing.Size(128, 22);
            this.mnuOpenInterface.Text = "Open Manager";
            this.mnuOpenInterface.Click += new System.EventHandler(this.mnuOpenInterface_Click);
            //
            //ToolStripSeparator1
            //
            this.ToolStripSeparator1.Name = "ToolStripSeparator1";
            this.ToolStripSeparator1.Size = new System.Drawing.Size(125, 6);
            //
            //mnuQuitApp
            //
            this.mnuQuitApp.Name = "mnuQuitApp";
            this.mnuQuitApp.Size = new System.Drawing.Size(128, 22);
            this.mnuQuitApp.Text = "Quit Manager";
            this.mnuQuitApp.Click += new System.EventHandler(this.QuitToolStripMenuItem_Click);
            //
            //NotifyRun
            //
            this.NotifyRun.ContextMenuStrip = this.SysTrayMenu;
            this.NotifyRun.Icon = ((System.Drawing.Icon)(resources.GetObject("NotifyRun.Icon")));
            this.NotifyRun.Text = "Monitor Pro Service (running)";
            this.NotifyRun.DoubleClick += new System.EventHandler(this.NotifyIcon_DoubleClick);
            this.NotifyRun.MouseUp += new System.Windows.Forms.MouseEventHandler(this.NotifyRun_MouseUp);
            //
            //TimerStatus
            //
            this.TimerStatus.Enabled = true;
            this.TimerStatus.Interval = 3000;
            this.TimerStatus.Tick += new System.EventHandler(this.TimerStatus_Tick);
            //
            //FileDialog
            //
            this.FileDialog.FileName = "OpenFileDialog1";
            //
            //NotifyWarning
            //
            this.NotifyWarning.ContextMenuStrip = this.SysTrayMenu;
            this.NotifyWarning.Icon = ((System.Drawing.Icon)(resources.GetObject("NotifyWarning.Icon")));
            this.NotifyWarning.Text = "Monitor Pro Service (error!)";
            this.NotifyWarning.Visible = true;
            this.NotifyWarning.DoubleClick += new System.EventHandler(this.NotifyIcon_DoubleClick);
            this.NotifyWarning.MouseUp += new System.Windows.Forms.MouseEventHandler(this.NotifyRun_MouseUp);
            //
            //TimerEventRefresh
            //
            this.TimerEventRefresh.Enabled = true;
            this.TimerEventRefresh.Interval = 3000;
            this.TimerEventRefresh.Tick += new System.EventHandler(this.TimerEventRefresh_Tick);
            //
            //ImageList1
            //
            this.ImageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ImageList1.ImageStream")));
            this.ImageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageList1.Images.SetKeyName(0, "error");
            this.ImageList1.Images.SetKeyName(1, "warning");
            this.ImageList1.Images.SetKeyName(2, "information");
            this.ImageList1.Images.SetKeyName(3, "debugging");
            this.ImageList1.Images.SetKeyName(4, "trace");
            //
            //lvwMessages
            //
            this.lvwMessages.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvwMessages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
        this.Time,
        this.Message});
            this.lvwMessages.FullRowSelect = true;
            this.lvwMessages.HideSelection = false;
            this.lvwMessages.Location = new System.Drawing.Point(12, 25);
            this.lvwMessages.Name = "lvwMessages";
            this.lvwMessages.Size = new System.Drawing.Size(1199, 243);
            this.lvwMessages.SmallImageList = this.ImageList1;
            this.lvwMessages.TabIndex = 17;
            this.lvwMessages.UseCompatibleStateImageBehavior = false;
            this.lvwMessages.View = System.Windows.Forms.View.Details;
            this.lvwMessages.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UserActivity);
            //
            //Time
            //
            this.Time.Text = "Time";
            this.Time.Width = 150;
            //
            //Message
            //
            this.Message.Text = "Message";
            this.Message.Width = 800;
            //
            //Label2
            //
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(9, 3);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(100, 13);
            this.Label2.TabIndex = 16;
            this.Label2.Text = "Manager Messages";
            //
            //ctxApplication
            //
            this.ctxApplication.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.ctxApplication.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.mnuRunApplication,
        this.mnuRemoveGateway});
            this.ctxApplication.Name = "ctxApplication";
            this.ctxApplication.ShowImageMargin = false;
            this.ctxApplication.Size = new System.Drawing.Size(141, 114);
            //
            //mnuRunApplication
            //
            this.mnuRunApplication.Name = "mnuRunApplication";
            this.mnuRunApplication.Size = new System.Drawing.Size(140, 22);
            this.mnuRunApplication.Text = "Run Application";
            this.mnuRunApplication.Click += new System.EventHandler(this.mnuRunApplication_Click);
            //
            //mnuRemoveGateway
            //
            this.mnuRemoveGateway.Name = "mnuRemoveGateway";
            this.mnuRemoveGateway.Size = new System.Drawing.Size(140, 22);
            this.mnuRemoveGateway.Text = "Remove Gateway";
            this.mnuRemoveGateway.Click += new System.EventHandler(this.mnuRemoveGateway_Click);
            //
            //tvwDatabaseDetails
            //
            this.tvwDatabaseDetails.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tvwDatabaseDetails.Location = new System.Drawing.Point(7, 28);
            this.tvwDatabaseDetails.Name = "tvwDatabaseDetails";
            this.tvwDatabaseDetails.Size = new System.Drawing.Size(402, 134);
            this.tvwDatabaseDetails.TabIndex = 21;
            this.tvwDatabaseDetails.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UserActivity);
            //
            //lblDatabases
            //
            this.lblDatabases.AutoSize = true;
            this.lblDatabases.Location = new System.Drawing.Point(3, 11);
            this.lblDatabases.Name = "lblDatabases";
            this.lblDatabases.Size = new System.Drawing.Size(118, 13);
            this.lblDatabases.TabIndex = 22;
            this.lblDatabases.Text = " Database Connections";

            //
            //StatusStrip1
            //
            this.StatusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.StatusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.svnRevision});
            this.StatusStrip1.Location = new System.Drawing.Point(0, 490);
            this.StatusStrip1.Name = "StatusStrip1";
            this.StatusStrip1.Size = new System.Drawing.Size(1234, 22);
            this.StatusStrip1.TabIndex = 24;
            this.StatusStrip1.Text = "StatusBar";
            //
            //svnRevision
            //
            this.svnRevision.Name = "svnRevision";
            this.svnRevision.Size = new System.Drawing.Size(76, 17);
            this.svnRevision.Text = "SVN Revision";
            //
            //lnkRefresh
            //
            this.lnkRefresh.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lnkRefresh.AutoSize = true;
            this.lnkRefresh.Location = new System.Drawing.Point(713, -80);
            this.lnkRefresh.Name = "lnkRefresh";
            this.lnkRefresh.Size = new System.Drawing.Size(51, 13);
            this.lnkRefresh.TabIndex = 25;
            this.lnkRefresh.TabStop = true;
            this.lnkRefresh.Text = "RefreshX";
            this.lnkRefresh.Visible = false;
            //
            //btnProcessFileQ
            //
            this.btnProcessFileQ.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnProcessFileQ.Location = new System.Drawing.Point(144, -80);
            this.btnProcessFileQ.Name = "btnProcessFileQ";
            this.btnProcessFileQ.Size = new System.Drawing.Size(97, 22);
            this.btnProcessFileQ.TabIndex = 26;
            this.btnProcessFileQ.Text = "Process File Q";
            this.btnProcessFileQ.UseVisualStyleBackColor = true;
            this.btnProcessFileQ.Visible = false;
            this.btnProcessFileQ.Click += new System.EventHandler(this.btnProcessFileQ_Click);
            //
            //btnProcessAppQ
            //
            this.btnProcessAppQ.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnProcessAppQ.Location = new System.Drawing.Point(247, -80);
            this.btnProcessAppQ.Name = "btnProcessAppQ";
            this.btnProcessAppQ.Size = new System.Drawing.Size(93, 22);
            this.btnProcessAppQ.TabIndex = 27;
            this.btnProcessAppQ.Text = "Process App Q";
            this.btnProcessAppQ.UseVisualStyleBackColor = true;
            this.btnProcessAppQ.Visible = false;
            this.btnProcessAppQ.Click += new System.EventHandler(this.btnProcessAppQ_Click);
            //
            //btnStopService
            //
            this.btnStopService.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnStopService.Enabled = false;
            this.btnStopService.Image = ((System.Drawing.Image)(resources.GetObject("btnStopService.Image")));
            this.btnStopService.Location = new System.Drawing.Point(678, 115);
            this.btnStopService.Name = "btnStopService";
            this.btnStopService.Size = new System.Drawing.Size(110, 43);
            this.btnStopService.TabIndex = 28;
            this.btnStopService.UseVisualStyleBackColor = true;
            this.btnStopService.Click += new System.EventHandler(this.btnStopService_Click);
            //
            //btnStartService
            //
            this.btnStartService.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnStartService.Enabled = false;
            this.btnStartService.Image = ((System.Drawing.Image)(resources.GetObject("btnStartService.Image")));
            this.btnStartService.Location = new System.Drawing.Point(679, 115);
            this.btnStartService.Name = "btnStartService";
            this.btnStartService.Size = new System.Drawing.Size(109, 43);
            this.btnStartService.TabIndex = 29;
            this.btnStartService.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnStartService.UseVisualStyleBackColor = true;
            this.btnStartService.Click += new System.EventHandler(this.btnStartService_Click);
            //
            //lblServiceStatus
            //
            this.lblServiceStatus.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblServiceStatus.AutoSize = true;
            this.lblServiceStatus.Location = new System.Drawing.Point(676, 99);
            this.lblServiceStatus.Name = "lblServiceStatus";
            this.lblServiceStatus.Size = new System.Drawing.Size(49, 13);
            this.lblServiceStatus.TabIndex = 30;
            this.lblServiceStatus.Text = "Status: ?";
            //
            //btnReload
            //
            this.btnReload.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnReload.Location = new System.Drawing.Point(571, -80);
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new System.Drawing.Size(110, 23);
            this.btnReload.TabIndex = 31;
            this.btnReload.Text = "Reload Settings";
            this.btnReload.UseVisualStyleBackColor = true;
            this.btnReload.Visible = false;
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            //
            //btnImporterRecheckInMinutes
            //
            this.btnImporterRecheckInMinutes.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnImporterRecheckInMinutes.Location = new System.Drawing.Point(346, -80);
            this.btnImporterRecheckInMinutes.Name = "btnImporterRecheckInMinutes";
            this.btnImporterRecheckInMinutes.Size = new System.Drawing.Size(102, 22);
            this.btnImporterRecheckInMinutes.TabIndex = 32;
            this.btnImporterRecheckInMinutes.Text = "Importer Recheck";
            this.btnImporterRecheckInMinutes.UseVisualStyleBackColor = true;
            this.btnImporterRecheckInMinutes.Visible = false;
            this.btnImporterRecheckInMinutes.Click += new System.EventHandler(this.btnImporterRecheckInMinutes_Click);
            //
            //btnImporterCleanup
            //
            this.btnImporterCleanup.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnImporterCleanup.Location = new System.Drawing.Point(454, -80);
            this.btnImporterCleanup.Name = "btnImporterCleanup";
            this.btnImporterCleanup.Size = new System.Drawing.Size(102, 22);
            this.btnImporterCleanup.TabIndex = 33;
            this.btnImporterCleanup.Text = "Importer Cleanup";
            this.btnImporterCleanup.UseVisualStyleBackColor = true;
            this.btnImporterCleanup.Visible = false;
            this.btnImporterCleanup.Click += new System.EventHandler(this.btnImporterCleanup_Click);
            //
            //lblImportQueue
            //
            this.lblImportQueue.AutoSize = true;
            this.lblImportQueue.Location = new System.Drawing.Point(4, 11);
            this.lblImportQueue.Name = "lblImportQueue";
            this.lblImportQueue.Size = new System.Drawing.Size(93, 13);
            this.lblImportQueue.TabIndex = 35;
            this.lblImportQueue.Text = " File Import Queue";
            //
            //tvwFileQueue
            //
            this.tvwFileQueue.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tvwFileQueue.Location = new System.Drawing.Point(7, 28);
            this.tvwFileQueue.Name = "tvwFileQueue";
            this.tvwFileQueue.Size = new System.Drawing.Size(663, 133);
            this.tvwFileQueue.TabIndex = 36;
            this.tvwFileQueue.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UserActivity);
            //
            //SplitContainer1
            //
            this.SplitContainer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.SplitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SplitContainer1.Location = new System.Drawing.Point(5, 5);
            this.SplitContainer1.Name = "SplitContainer1";
            this.SplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            //
            //SplitContainer1.Panel1
            //
            this.SplitContainer1.Panel1.Controls.Add(this.SplitContainer2);
            //
            //SplitContainer1.Panel2
            //
            this.SplitContainer1.Panel2.Controls.Add(this.Label2);
            this.SplitContainer1.Panel2.Controls.Add(this.lvwMessages);
            this.SplitContainer1.Panel2.Controls.Add(this.btnImporterCleanup);
            this.SplitContainer1.Panel2.Controls.Add(this.lnkRefresh);
            this.SplitContainer1.Panel2.Controls.Add(this.btnImporterRecheckInMinutes);
            this.SplitContainer1.Panel2.Controls.Add(this.btnProcessFileQ);
            this.SplitContainer1.Panel2.Controls.Add(this.btnProcessAppQ);
            this.SplitContainer1.Panel2.Controls.Add(this.btnReload);
            this.SplitContainer1.Size = new System.Drawing.Size(1217, 485);
            this.SplitContainer1.SplitterDistance = 206;
            this.SplitContainer1.TabIndex = 42;
            //
            //SplitContainer2
            //
            this.SplitContainer2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.SplitContainer2.Location = new System.Drawing.Point(6, 3);
            this.SplitContainer2.Name = "SplitContainer2";
            //
            //SplitContainer2.Panel1
            //
            this.SplitContainer2.Panel1.Controls.Add(this.lblDatabases);
            this.SplitContainer2.Panel1.Controls.Add(this.tvwDatabaseDetails);
            //
            //SplitContainer2.Panel2
            //
            this.SplitContainer2.Panel2.Controls.Add(this.lblImportQueue);
            this.SplitContainer2.Panel2.Controls.Add(this.btnRestartService);
            this.SplitContainer2.Panel2.Controls.Add(this.tvwFileQueue);
            this.SplitContainer2.Panel2.Controls.Add(this.btnOpenConfigFile);
            this.SplitContainer2.Panel2.Controls.Add(this.lblServiceStatus);
            this.SplitContainer2.Panel2.Controls.Add(this.btnStartService);
            this.SplitContainer2.Panel2.Controls.Add(this.btnStopService);
            this.SplitContainer2.Size = new System.Drawing.Size(1208, 164);
            this.SplitContainer2.SplitterDistance = 413;
            this.SplitContainer2.TabIndex = 42;
            //
            //frmMain
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1234, 512);
            this.Controls.Add(this.StatusStrip1);
            this.Controls.Add(this.SplitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1250, 550);
            this.Name = "frmMain";
            this.Text = "Monitor Pro Service Manager";
            this.Load += new System.EventHandler(this.Form_Load);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UserActivity);
            this.SysTrayMenu.ResumeLayout(false);
            this.ctxApplication.ResumeLayout(false);
            this.StatusStrip1.ResumeLayout(false);
            this.StatusStrip1.PerformLayout();
            this.SplitContainer1.Panel1.ResumeLayout(false);
            this.SplitContainer1.Panel2.ResumeLayout(false);
            this.SplitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.SplitContainer1).EndInit();
            this.SplitContainer1.ResumeLayout(false);
            this.SplitContainer2.Panel1.ResumeLayout(false);
            this.SplitContainer2.Panel1.PerformLayout();
            this.SplitContainer2.Panel2.ResumeLayout(false);
            this.SplitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.SplitContainer2).EndInit();
            this.SplitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        internal System.Windows.Forms.ToolStripStatusLabel svnRevision;
    }
}
