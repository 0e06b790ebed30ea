/*
 * Provides a settings window that loads service configuration from a ConfigFile into controls and
 * two editable grids, lets the user edit it, and writes it back to a new ConfigFile on Save.
 * OnLoad fills the general fields, decrypts stored passwords, and builds one grid row per
 * configured application and gateway database. Grid event handlers keep the Delete buttons,
 * WinAuth-dependent read-only cells and masked passwords consistent while editing.
 * ButtonSave_Click reads every control back, encrypts passwords, saves, and asks the owning
 * frmMain to reload. The connection-file path is shared with frmMain through its mCLLocation,
 * which both the browse dialog and the read-only text box update.
 */
using RENBEBEX.BOL.Services.Security;
using RENBEBEX.MPService.Common;
using RENBEBEX.MPService.Manager;
using MPServiceCommon;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using static MPServiceCommon.MP5Application;

namespace MonitorProServiceManager
{
    /// <summary>
    /// Holds a reference to the owning frmMain for the connection-file path and for reloading
    /// settings after any write.
    /// </summary>
    public class frmConfigurationSettings : Form
    {
        /// <summary>
        /// Container passed to Dispose; it stays null unless something assigns it.
        /// </summary>
        System.ComponentModel.Container components = null;
        internal CheckBox CheckBoxEnterpriseMode;
        internal NumericUpDown NumericUpDownMaxImporters;
        internal Label Label1;
        internal Label Label2;
        internal NumericUpDown NumericUpDownImporterTimeoutInMinutes;
        internal Label Label3;
        internal NumericUpDown NumericUpDownImporterRecheckInMinutes;
        internal Label Label4;
        internal NumericUpDown NumericUpDownImporterCleanupIntervalInMinutes;
        internal CheckBox CheckBoxConnectUsingWinAuth;
        internal Label Label5;
        internal NumericUpDown NumericUpDownTcpPort;
        internal DataGridView dataGridViewApplications;
        internal GroupBox GroupBoxGeneralSettings;
        internal GroupBox GroupBoxApplications;
        internal GroupBox GroupBoxGatewayDatabases;
        internal DataGridView dataGridViewConnections;
        internal Button ButtonSave;
        internal DataGridViewTextBoxColumn ColumnName;
        internal DataGridViewTextBoxColumn ColumnPath;
        internal DataGridViewTextBoxColumn ColumnInterval;
        internal DataGridViewTextBoxColumn ColumnTimeout;
        internal DataGridViewTextBoxColumn ColumnServer;
        internal DataGridViewTextBoxColumn ColumnDatabase;
        internal DataGridViewCheckBoxColumn ColumnWinAuth;
        internal DataGridViewTextBoxColumn ColumnLogin;
        internal DataGridViewTextBoxColumn ColumnPassword;
        internal Label Label8;
        internal Label Label7;
        internal Label Label6;
        internal GroupBox GroupBoxCredentials;
        internal TextBox TextBoxPassword;
        internal TextBox TextBoxUserName;
        internal Label Label9;
        internal Label Label10;
        internal GroupBox GroupBoxEnterpriseModeFalse;
        internal Label LabelConnectionFile;
        internal TextBox TextBoxMCLLocation;
        internal Button ButtonFolderBrowse;
        internal OpenFileDialog OpenFileDialog;

        /// <summary>
        /// Gets the Frm main.
        /// </summary>
        private readonly frmMain frmMain;

        /// <summary>
        /// Prevent the use of the connection file TextChanged event while the form is loading
        /// </summary>
        private bool isLoadingTheForm;
        /// <summary>
        /// Bound to the config's UseEightPointThreeTypeFilenames setting in both OnLoad and
        /// ButtonSave_Click.
        /// </summary>
        private CheckBox useShortNames;
        internal CheckBox cleanupOldReportFilesCheckbox;
        internal Label label12;
        internal NumericUpDown crystalFilesIntervalInMinutes;
        internal Label label11;
        /// <summary>
        /// Public so other code can see whether this instance has closed; OnLoad sets it false and
        /// the Closed handler sets it true.
        /// </summary>
        public bool hasBeenClosed;


        /// <summary>
        /// Disposes the component container only on an explicit dispose, and the finally block
        /// makes sure the base Form is disposed even if that throws.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Creates and lays out every control. NumericUpDown.Value throws
        /// ArgumentOutOfRangeException outside Minimum..Maximum, so the ranges set here bound what
        /// OnLoad can assign: MaxImporters is 1..2000, TcpPort 0..20000 and the minute fields
        /// 0..2000; a stored MaxImporters of 0 or a TcpPort of 25000 would make OnLoad throw.
        /// GroupBoxGatewayDatabases and GroupBoxEnterpriseModeFalse share the same location and
        /// size, so EnterpriseModecheck shows exactly one of them.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            CheckBoxEnterpriseMode = new CheckBox();
            NumericUpDownMaxImporters = new NumericUpDown();
            Label1 = new Label();
            Label2 = new Label();
            NumericUpDownImporterTimeoutInMinutes = new NumericUpDown();
            Label3 = new Label();
            NumericUpDownImporterRecheckInMinutes = new NumericUpDown();
            Label4 = new Label();
            NumericUpDownImporterCleanupIntervalInMinutes = new NumericUpDown();
            CheckBoxConnectUsingWinAuth = new CheckBox();
            Label5 = new Label();
            NumericUpDownTcpPort = new NumericUpDown();
            dataGridViewApplications = new DataGridView();
            ColumnName = new DataGridViewTextBoxColumn();
            ColumnPath = new DataGridViewTextBoxColumn();
            ColumnInterval = new DataGridViewTextBoxColumn();
            ColumnTimeout = new DataGridViewTextBoxColumn();
            GroupBoxGeneralSettings = new GroupBox();
            label12 = new Label();
            crystalFilesIntervalInMinutes = new NumericUpDown();
            label11 = new Label();
            cleanupOldReportFilesCheckbox = new CheckBox();
            useShortNames = new CheckBox();
            Label8 = new Label();
            Label7 = new Label();
            Label6 = new Label();
            GroupBoxCredentials = new GroupBox();
            TextBoxPassword = new TextBox();
            TextBoxUserName = new TextBox();
            Label9 = new Label();
            Label10 = new Label();
            GroupBoxApplications = new GroupBox();
            GroupBoxGatewayDatabases = new GroupBox();
            dataGridViewConnections = new DataGridView();
            ColumnServer = new DataGridViewTextBoxColumn();
            ColumnDatabase = new DataGridViewTextBoxColumn();
            ColumnWinAuth = new DataGridViewCheckBoxColumn();
            ColumnLogin = new DataGridViewTextBoxColumn();
            ColumnPassword = new DataGridViewTextBoxColumn();
            ButtonSave = new Button();
            GroupBoxEnterpriseModeFalse = new GroupBox();
            ButtonFolderBrowse = new Button();
            TextBoxMCLLocation = new TextBox();
            LabelConnectionFile = new Label();
            OpenFileDialog = new OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)NumericUpDownMaxImporters).BeginInit();
            ((System.ComponentModel.ISupportInitialize)NumericUpDownImporterTimeoutInMinutes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)NumericUpDownImporterRecheckInMinutes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)NumericUpDownImporterCleanupIntervalInMinutes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)NumericUpDownTcpPort).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dataGridViewApplications).BeginInit();
            GroupBoxGeneralSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)crystalFilesIntervalInMinutes).BeginInit();
            GroupBoxCredentials.SuspendLayout();
            GroupBoxApplications.SuspendLayout();
            GroupBoxGatewayDatabases.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridViewConnections).BeginInit();
            GroupBoxEnterpriseModeFalse.SuspendLayout();
            SuspendLayout();
            // 
            // CheckBoxEnterpriseMode
            // 
            CheckBoxEnterpriseMode.AutoSize = true;
            CheckBoxEnterpriseMode.Location = new Point(23, 28);
            CheckBoxEnterpriseMode.Name = "CheckBoxEnterpriseMode";
            CheckBoxEnterpriseMode.Size = new Size(103, 17);
            CheckBoxEnterpriseMode.TabIndex = 0;
            CheckBoxEnterpriseMode.Text = "Enterprise Mode";
            CheckBoxEnterpriseMode.UseVisualStyleBackColor = true;
            CheckBoxEnterpriseMode.CheckedChanged += CheckBoxEnterpriseMode_CheckedChanged;
            // 
            // NumericUpDownMaxImporters
            // 
            NumericUpDownMaxImporters.Location = new Point(527, 28);
            NumericUpDownMaxImporters.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            NumericUpDownMaxImporters.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            NumericUpDownMaxImporters.Name = "NumericUpDownMaxImporters";
            NumericUpDownMaxImporters.Size = new Size(120, 20);
            NumericUpDownMaxImporters.TabIndex = 2;
            NumericUpDownMaxImporters.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new Point(356, 28);
            Label1.Name = "Label1";
            Label1.Size = new Size(120, 13);
            Label1.TabIndex = 3;
            Label1.Text = "Max Importer Processes";
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Location = new Point(356, 76);
            Label2.Name = "Label2";
            Label2.Size = new Size(68, 13);
            Label2.TabIndex = 4;
            Label2.Text = "Importer Run";
            // 
            // NumericUpDownImporterTimeoutInMinutes
            // 
            NumericUpDownImporterTimeoutInMinutes.Location = new Point(527, 76);
            NumericUpDownImporterTimeoutInMinutes.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            NumericUpDownImporterTimeoutInMinutes.Name = "NumericUpDownImporterTimeoutInMinutes";
            NumericUpDownImporterTimeoutInMinutes.Size = new Size(120, 20);
            NumericUpDownImporterTimeoutInMinutes.TabIndex = 5;
            // 
            // Label3
            // 
            Label3.AutoSize = true;
            Label3.Location = new Point(356, 100);
            Label3.Name = "Label3";
            Label3.Size = new Size(146, 13);
            Label3.TabIndex = 7;
            Label3.Text = "Check for new Importer every";
            // 
            // NumericUpDownImporterRecheckInMinutes
            // 
            NumericUpDownImporterRecheckInMinutes.Location = new Point(527, 100);
            NumericUpDownImporterRecheckInMinutes.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            NumericUpDownImporterRecheckInMinutes.Name = "NumericUpDownImporterRecheckInMinutes";
            NumericUpDownImporterRecheckInMinutes.Size = new Size(120, 20);
            NumericUpDownImporterRecheckInMinutes.TabIndex = 8;
            // 
            // Label4
            // 
            Label4.AutoSize = true;
            Label4.Location = new Point(356, 124);
            Label4.Name = "Label4";
            Label4.Size = new Size(125, 13);
            Label4.TabIndex = 9;
            Label4.Text = "Importer Cleanup Interval";
            // 
            // NumericUpDownImporterCleanupIntervalInMinutes
            // 
            NumericUpDownImporterCleanupIntervalInMinutes.Location = new Point(527, 124);
            NumericUpDownImporterCleanupIntervalInMinutes.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            NumericUpDownImporterCleanupIntervalInMinutes.Name = "NumericUpDownImporterCleanupIntervalInMinutes";
            NumericUpDownImporterCleanupIntervalInMinutes.Size = new Size(120, 20);
            NumericUpDownImporterCleanupIntervalInMinutes.TabIndex = 10;
            // 
            // CheckBoxConnectUsingWinAuth
            // 
            CheckBoxConnectUsingWinAuth.AutoSize = true;
            CheckBoxConnectUsingWinAuth.Location = new Point(23, 55);
            CheckBoxConnectUsingWinAuth.Name = "CheckBoxConnectUsingWinAuth";
            CheckBoxConnectUsingWinAuth.Size = new Size(140, 17);
            CheckBoxConnectUsingWinAuth.TabIndex = 11;
            CheckBoxConnectUsingWinAuth.Text = "Connect Using WinAuth";
            CheckBoxConnectUsingWinAuth.UseVisualStyleBackColor = true;
            CheckBoxConnectUsingWinAuth.CheckedChanged += CheckBoxConnectUsingWinAuth_CheckedChanged;
            // 
            // Label5
            // 
            Label5.AutoSize = true;
            Label5.Location = new Point(356, 52);
            Label5.Name = "Label5";
            Label5.Size = new Size(48, 13);
            Label5.TabIndex = 12;
            Label5.Text = "Tcp Port";
            // 
            // NumericUpDownTcpPort
            // 
            NumericUpDownTcpPort.Location = new Point(527, 52);
            NumericUpDownTcpPort.Maximum = new decimal(new int[] { 20000, 0, 0, 0 });
            NumericUpDownTcpPort.Name = "NumericUpDownTcpPort";
            NumericUpDownTcpPort.Size = new Size(120, 20);
            NumericUpDownTcpPort.TabIndex = 13;
            // 
            // dataGridViewApplications
            // 
            dataGridViewApplications.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewApplications.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewApplications.Columns.AddRange(new DataGridViewColumn[] { ColumnName, ColumnPath, ColumnInterval, ColumnTimeout });
            dataGridViewApplications.Location = new Point(23, 33);
            dataGridViewApplications.Name = "dataGridViewApplications";
            dataGridViewApplications.Size = new Size(674, 229);
            dataGridViewApplications.TabIndex = 14;
            dataGridViewApplications.CellContentClick += dataGridViewApplications_CellContentClick;
            dataGridViewApplications.RowLeave += dataGridViewApplications_RowLeave;
            // 
            // ColumnName
            // 
            ColumnName.HeaderText = "Name";
            ColumnName.Name = "ColumnName";
            // 
            // ColumnPath
            // 
            ColumnPath.HeaderText = "Path";
            ColumnPath.Name = "ColumnPath";
            // 
            // ColumnInterval
            // 
            ColumnInterval.HeaderText = "Interval (minutes)";
            ColumnInterval.Name = "ColumnInterval";
            // 
            // ColumnTimeout
            // 
            ColumnTimeout.HeaderText = "Timeout (minutes)";
            ColumnTimeout.Name = "ColumnTimeout";
            // 
            // GroupBoxGeneralSettings
            // 
            GroupBoxGeneralSettings.Controls.Add(label12);
            GroupBoxGeneralSettings.Controls.Add(crystalFilesIntervalInMinutes);
            GroupBoxGeneralSettings.Controls.Add(label11);
            GroupBoxGeneralSettings.Controls.Add(cleanupOldReportFilesCheckbox);
            GroupBoxGeneralSettings.Controls.Add(useShortNames);
            GroupBoxGeneralSettings.Controls.Add(Label8);
            GroupBoxGeneralSettings.Controls.Add(Label7);
            GroupBoxGeneralSettings.Controls.Add(Label6);
            GroupBoxGeneralSettings.Controls.Add(CheckBoxEnterpriseMode);
            GroupBoxGeneralSettings.Controls.Add(NumericUpDownTcpPort);
            GroupBoxGeneralSettings.Controls.Add(NumericUpDownMaxImporters);
            GroupBoxGeneralSettings.Controls.Add(Label5);
            GroupBoxGeneralSettings.Controls.Add(Label1);
            GroupBoxGeneralSettings.Controls.Add(Label2);
            GroupBoxGeneralSettings.Controls.Add(NumericUpDownImporterCleanupIntervalInMinutes);
            GroupBoxGeneralSettings.Controls.Add(NumericUpDownImporterTimeoutInMinutes);
            GroupBoxGeneralSettings.Controls.Add(Label4);
            GroupBoxGeneralSettings.Controls.Add(NumericUpDownImporterRecheckInMinutes);
            GroupBoxGeneralSettings.Controls.Add(Label3);
            GroupBoxGeneralSettings.Location = new Point(12, 12);
            GroupBoxGeneralSettings.Name = "GroupBoxGeneralSettings";
            GroupBoxGeneralSettings.Size = new Size(717, 200);
            GroupBoxGeneralSettings.TabIndex = 15;
            GroupBoxGeneralSettings.TabStop = false;
            GroupBoxGeneralSettings.Text = "General Settings";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new Point(654, 149);
            label12.Name = "label12";
            label12.Size = new Size(43, 13);
            label12.TabIndex = 21;
            label12.Text = "minutes";
            // 
            // crystalFilesIntervalInMinutes
            // 
            crystalFilesIntervalInMinutes.Location = new Point(527, 149);
            crystalFilesIntervalInMinutes.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
            crystalFilesIntervalInMinutes.Name = "crystalFilesIntervalInMinutes";
            crystalFilesIntervalInMinutes.Size = new Size(120, 20);
            crystalFilesIntervalInMinutes.TabIndex = 20;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new Point(356, 149);
            label11.Name = "label11";
            label11.Size = new Size(140, 13);
            label11.TabIndex = 19;
            label11.Text = "Remove Crystal files Interval";
            // 
            // cleanupOldReportFilesCheckbox
            // 
            cleanupOldReportFilesCheckbox.AutoSize = true;
            cleanupOldReportFilesCheckbox.Location = new Point(23, 79);
            cleanupOldReportFilesCheckbox.Name = "cleanupOldReportFilesCheckbox";
            cleanupOldReportFilesCheckbox.Size = new Size(237, 17);
            cleanupOldReportFilesCheckbox.TabIndex = 18;
            cleanupOldReportFilesCheckbox.Text = "Remove old Crystal Report files automatically";
            cleanupOldReportFilesCheckbox.UseVisualStyleBackColor = true;
            // 
            // useShortNames
            // 
            useShortNames.AutoSize = true;
            useShortNames.Location = new Point(23, 53);
            useShortNames.Name = "useShortNames";
            useShortNames.Size = new Size(250, 17);
            useShortNames.TabIndex = 17;
            useShortNames.Text = "Enable Importer Compatibility with Unicode Files";
            useShortNames.UseVisualStyleBackColor = true;
            // 
            // Label8
            // 
            Label8.AutoSize = true;
            Label8.Location = new Point(654, 124);
            Label8.Name = "Label8";
            Label8.Size = new Size(43, 13);
            Label8.TabIndex = 16;
            Label8.Text = "minutes";
            // 
            // Label7
            // 
            Label7.AutoSize = true;
            Label7.Location = new Point(654, 100);
            Label7.Name = "Label7";
            Label7.Size = new Size(43, 13);
            Label7.TabIndex = 15;
            Label7.Text = "minutes";
            // 
            // Label6
            // 
            Label6.AutoSize = true;
            Label6.Location = new Point(654, 76);
            Label6.Name = "Label6";
            Label6.Size = new Size(43, 13);
            Label6.TabIndex = 14;
            Label6.Text = "minutes";
            // 
            // GroupBoxCredentials
            // 
            GroupBoxCredentials.Controls.Add(TextBoxPassword);
            GroupBoxCredentials.Controls.Add(TextBoxUserName);
            GroupBoxCredentials.Controls.Add(Label9);
            GroupBoxCredentials.Controls.Add(Label10);
            GroupBoxCredentials.Location = new Point(23, 78);
            GroupBoxCredentials.Name = "GroupBoxCredentials";
            GroupBoxCredentials.Size = new Size(309, 93);
            GroupBoxCredentials.TabIndex = 19;
            GroupBoxCredentials.TabStop = false;
            GroupBoxCredentials.Text = "Credentials";
            // 
            // TextBoxPassword
            // 
            TextBoxPassword.Location = new Point(108, 52);
            TextBoxPassword.Name = "TextBoxPassword";
            TextBoxPassword.PasswordChar = '*';
            TextBoxPassword.Size = new Size(180, 20);
            TextBoxPassword.TabIndex = 20;
            // 
            // TextBoxUserName
            // 
            TextBoxUserName.Location = new Point(108, 28);
            TextBoxUserName.Name = "TextBoxUserName";
            TextBoxUserName.Size = new Size(180, 20);
            TextBoxUserName.TabIndex = 19;
            // 
            // Label9
            // 
            Label9.AutoSize = true;
            Label9.Location = new Point(18, 28);
            Label9.Name = "Label9";
            Label9.Size = new Size(55, 13);
            Label9.TabIndex = 17;
            Label9.Text = "Username";
            // 
            // Label10
            // 
            Label10.AutoSize = true;
            Label10.Location = new Point(18, 52);
            Label10.Name = "Label10";
            Label10.Size = new Size(53, 13);
            Label10.TabIndex = 18;
            Label10.Text = "Password";
            // 
            // GroupBoxApplications
            // 
            GroupBoxApplications.Controls.Add(dataGridViewApplications);
            GroupBoxApplications.Location = new Point(12, 401);
            GroupBoxApplications.Name = "GroupBoxApplications";
            GroupBoxApplications.Size = new Size(717, 281);
            GroupBoxApplications.TabIndex = 16;
            GroupBoxApplications.TabStop = false;
            GroupBoxApplications.Text = "Applications";
            // 
            // GroupBoxGatewayDatabases
            // 
            GroupBoxGatewayDatabases.Controls.Add(dataGridViewConnections);
            GroupBoxGatewayDatabases.Location = new Point(12, 218);
            GroupBoxGatewayDatabases.Name = "GroupBoxGatewayDatabases";
            GroupBoxGatewayDatabases.Size = new Size(717, 177);
            GroupBoxGatewayDatabases.TabIndex = 17;
            GroupBoxGatewayDatabases.TabStop = false;
            GroupBoxGatewayDatabases.Text = "Database Settings";
            // 
            // dataGridViewConnections
            // 
            dataGridViewConnections.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewConnections.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewConnections.Columns.AddRange(new DataGridViewColumn[] { ColumnServer, ColumnDatabase, ColumnWinAuth, ColumnLogin, ColumnPassword });
            dataGridViewConnections.Location = new Point(23, 33);
            dataGridViewConnections.Name = "dataGridViewConnections";
            dataGridViewConnections.Size = new Size(674, 123);
            dataGridViewConnections.TabIndex = 0;
            dataGridViewConnections.CellContentClick += ddataGridViewConnections_CellContentClick;
            dataGridViewConnections.CellFormatting += dataGridViewConnections_CellFormatting;
            dataGridViewConnections.CellValueChanged += CellValueChanged;
            dataGridViewConnections.CurrentCellDirtyStateChanged += dataGridViewConnections_CurrentCellDirtyStateChanged;
            dataGridViewConnections.RowLeave += dataGridViewConnections_RowLeave;
            // 
            // ColumnServer
            // 
            ColumnServer.HeaderText = "Server";
            ColumnServer.Name = "ColumnServer";
            // 
            // ColumnDatabase
            // 
            ColumnDatabase.HeaderText = "Gateway Database";
            ColumnDatabase.Name = "ColumnDatabase";
            // 
            // ColumnWinAuth
            // 
            ColumnWinAuth.HeaderText = "WinAuth";
            ColumnWinAuth.Name = "ColumnWinAuth";
            // 
            // ColumnLogin
            // 
            ColumnLogin.HeaderText = "Login";
            ColumnLogin.Name = "ColumnLogin";
            // 
            // ColumnPassword
            // 
            ColumnPassword.HeaderText = "Password";
            ColumnPassword.Name = "ColumnPassword";
            // 
            // ButtonSave
            // 
            ButtonSave.Location = new Point(571, 700);
            ButtonSave.Name = "ButtonSave";
            ButtonSave.Size = new Size(138, 23);
            ButtonSave.TabIndex = 18;
            ButtonSave.Text = "Save";
            ButtonSave.UseVisualStyleBackColor = true;
            ButtonSave.Click += ButtonSave_Click;
            // 
            // GroupBoxEnterpriseModeFalse
            // 
            GroupBoxEnterpriseModeFalse.Controls.Add(ButtonFolderBrowse);
            GroupBoxEnterpriseModeFalse.Controls.Add(TextBoxMCLLocation);
            GroupBoxEnterpriseModeFalse.Controls.Add(LabelConnectionFile);
            GroupBoxEnterpriseModeFalse.Controls.Add(GroupBoxCredentials);
            GroupBoxEnterpriseModeFalse.Controls.Add(CheckBoxConnectUsingWinAuth);
            GroupBoxEnterpriseModeFalse.Location = new Point(12, 218);
            GroupBoxEnterpriseModeFalse.Name = "GroupBoxEnterpriseModeFalse";
            GroupBoxEnterpriseModeFalse.Size = new Size(717, 177);
            GroupBoxEnterpriseModeFalse.TabIndex = 19;
            GroupBoxEnterpriseModeFalse.TabStop = false;
            GroupBoxEnterpriseModeFalse.Text = "Database Settings";
            // 
            // ButtonFolderBrowse
            // 
            ButtonFolderBrowse.Location = new Point(653, 21);
            ButtonFolderBrowse.Name = "ButtonFolderBrowse";
            ButtonFolderBrowse.Size = new Size(54, 23);
            ButtonFolderBrowse.TabIndex = 22;
            ButtonFolderBrowse.Text = "...";
            ButtonFolderBrowse.UseVisualStyleBackColor = true;
            ButtonFolderBrowse.Click += ButtonFolderBrowse_Click;
            // 
            // TextBoxMCLLocation
            // 
            TextBoxMCLLocation.Location = new Point(106, 23);
            TextBoxMCLLocation.Name = "TextBoxMCLLocation";
            TextBoxMCLLocation.ReadOnly = true;
            TextBoxMCLLocation.Size = new Size(541, 20);
            TextBoxMCLLocation.TabIndex = 21;
            TextBoxMCLLocation.TextChanged += TextBoxMCLLocation_TextChanged;
            // 
            // LabelConnectionFile
            // 
            LabelConnectionFile.AutoSize = true;
            LabelConnectionFile.Location = new Point(20, 26);
            LabelConnectionFile.Name = "LabelConnectionFile";
            LabelConnectionFile.Size = new Size(80, 13);
            LabelConnectionFile.TabIndex = 20;
            LabelConnectionFile.Text = "Connection File";
            // 
            // OpenFileDialog
            // 
            OpenFileDialog.FileName = "OpenFileDialog1";
            // 
            // frmConfigurationSettings
            // 
            AutoScaleDimensions = new SizeF(6.0f, 13.0f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(741, 734);
            Controls.Add(ButtonSave);
            Controls.Add(GroupBoxApplications);
            Controls.Add(GroupBoxGeneralSettings);
            Controls.Add(GroupBoxEnterpriseModeFalse);
            Controls.Add(GroupBoxGatewayDatabases);
            Name = "frmConfigurationSettings";
            Text = "Configuration";
            Closed += frmConfigurationSettings_Closed;
            ((System.ComponentModel.ISupportInitialize)NumericUpDownMaxImporters).EndInit();
            ((System.ComponentModel.ISupportInitialize)NumericUpDownImporterTimeoutInMinutes).EndInit();
            ((System.ComponentModel.ISupportInitialize)NumericUpDownImporterRecheckInMinutes).EndInit();
            ((System.ComponentModel.ISupportInitialize)NumericUpDownImporterCleanupIntervalInMinutes).EndInit();
            ((System.ComponentModel.ISupportInitialize)NumericUpDownTcpPort).EndInit();
            ((System.ComponentModel.ISupportInitialize)dataGridViewApplications).EndInit();
            GroupBoxGeneralSettings.ResumeLayout(false);
            GroupBoxGeneralSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)crystalFilesIntervalInMinutes).EndInit();
            GroupBoxCredentials.ResumeLayout(false);
            GroupBoxCredentials.PerformLayout();
            GroupBoxApplications.ResumeLayout(false);
            GroupBoxGatewayDatabases.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dataGridViewConnections).EndInit();
            GroupBoxEnterpriseModeFalse.ResumeLayout(false);
            GroupBoxEnterpriseModeFalse.PerformLayout();
            ResumeLayout(false);

        }

        #region "Private methods"

        /// <summary>
        /// Initializes a new instance of the <see cref="frmConfigurationSettings"/> class.
        /// </summary>
        /// <param name="frmMain">The frm main.</param>
        public frmConfigurationSettings(frmMain frmMain)
        {
            // Stored before InitializeComponent so the reference is available to any handler wired
            // up there.
            this.frmMain = frmMain;
            InitializeComponent();
        }

        /// <summary>
        /// Raises the <see cref="Form.Load"/> event.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Runs the base first so Load subscribers are raised before the grids are filled.
            base.OnLoad(e);

            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            hasBeenClosed = false;

            // Set before TextBoxMCLLocation.Text is assigned further down, so the TextChanged it
            // raises clears this flag instead of writing the config again.
            isLoadingTheForm = true;
            // The Delete button columns are added here, after the columns from
            // InitializeComponent, so they become the last column: index 4 in the applications
            // grid and index 5 in the connections grid, matching the hand-built rows below.
            DataGridViewButtonColumn btnColumnApp = new DataGridViewButtonColumn();
            dataGridViewApplications.Columns.Add(btnColumnApp);
            btnColumnApp.HeaderText = "";
            btnColumnApp.Text = "Delete";
            btnColumnApp.Name = "buttonAppDelete";

            DataGridViewButtonColumn btnColumnConn = new DataGridViewButtonColumn();
            dataGridViewConnections.Columns.Add(btnColumnConn);
            btnColumnConn.HeaderText = "";
            btnColumnConn.Text = "Delete";
            btnColumnConn.Name = "buttonConnDelete";

            // Runs after the button columns are added so their headers are centred too.
            foreach (DataGridViewColumn Col in this.dataGridViewApplications.Columns)
            {
                Col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            foreach (DataGridViewColumn Col in this.dataGridViewConnections.Columns)
            {
                Col.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            ConfigFile cFile = new ConfigFile();

            // Setting Checked to true raises CheckedChanged and lays out the form; leaving it
            // false raises nothing, which is why EnterpriseModecheck is also called at the end.
            this.CheckBoxEnterpriseMode.Checked = cFile.EnterpriseMode;
             this.useShortNames.Checked = Convert.ToBoolean(cFile.UseEightPointThreeTypeFilenames);
            this.cleanupOldReportFilesCheckbox.Checked = cFile.EnableReportFileCleanup;
            this.crystalFilesIntervalInMinutes.Value = cFile.ReportFileCleanupIntervalInMinutes;
            this.CheckBoxConnectUsingWinAuth.Checked = cFile.ConnectUsingWinAuth;

            // Under WinAuth the stored credentials are not shown at all; otherwise the stored
            // password is decrypted for display in the masked text box.
            if (this.CheckBoxConnectUsingWinAuth.Checked)
            {
                this.TextBoxUserName.Text = "";
                this.TextBoxPassword.Text = "";
            }
            else
            {
                this.TextBoxUserName.Text = cFile.ConnectionUserName;
                this.TextBoxPassword.Text = new Encryptor().Decrypt(cFile.ConnectionPassword);
            }
            this.NumericUpDownMaxImporters.Value = cFile.MaxImporters;
            // The cast truncates the stored double toward zero, so a timeout of 2.7 minutes shows
            // as 2 and is saved back as 2.0.
            this.NumericUpDownImporterTimeoutInMinutes.Value = (Int32)cFile.ImporterTimeoutInMinutes;
            this.NumericUpDownImporterRecheckInMinutes.Value = cFile.ImporterRecheckInMinutes;
            this.NumericUpDownImporterCleanupIntervalInMinutes.Value = cFile.ImporterCleanupIntervalInMinutes;
            this.NumericUpDownTcpPort.Value = cFile.TcpPort;

            // Builds one row per configured application with cells for Name, Path, Interval,
            // Timeout and the Delete button, in the same order as the grid columns.
            for (int i = 0; i <= cFile.ApplicationList.Count - 1; i++)
            {
                DataGridViewRow row = new DataGridViewRow();
                row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells.Add(new DataGridViewButtonCell());

                row.Cells[0].Value = cFile.ApplicationList[i]; // Name

                // The name match is case-insensitive, so "MPEmailProcessor" and
                // "mpemailprocessor-2" both count as the built-in email processor; for it Path and
                // Timeout stay empty and read-only, and only Interval is loaded.
                if (row.Cells[0].Value != null && Convert.ToString(row.Cells[0].Value, CultureInfo.InvariantCulture).ToUpperInvariant().Contains("MPEMAILPROCESSOR"))
                {
                    row.Cells[1].ReadOnly = true;
                    row.Cells[1].Style.BackColor = Color.LightGray;
                    row.Cells[3].ReadOnly = true;
                    row.Cells[3].Style.BackColor = Color.LightGray;
                }
                else
                {
                    row.Cells[1].ReadOnly = false;
                    row.Cells[1].Style.BackColor = Color.White;
                    row.Cells[1].Value = cFile.AppData(cFile.ApplicationList[i], "Path"); // Path
                    row.Cells[3].ReadOnly = false;
                    row.Cells[3].Style.BackColor = Color.White;
                    row.Cells[3].Value = cFile.AppData(cFile.ApplicationList[i], "Timeout");
                }

                row.Cells[2].Value = cFile.AppData(cFile.ApplicationList[i], "Interval");

                row.Cells[4].Value = "Delete";

                this.dataGridViewApplications.Rows.Add(row);

            }

            // Builds one row per gateway database: Server, Database, WinAuth check box, Login,
            // Password and the Delete button.
            for (int i = 0, loopTo1 = cFile.GatewayDatabaseList.Count - 1; i <= loopTo1; i++)
            {
                DataGridViewRow row = new DataGridViewRow();
                row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells.Add(new DataGridViewCheckBoxCell());
                row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells.Add(new DataGridViewTextBoxCell());
                row.Cells.Add(new DataGridViewButtonCell());

                row.Cells[0].Value = cFile.GatewayDBSettings(cFile.GatewayDatabaseList[i], "ServerName");
                row.Cells[1].Value = cFile.GatewayDBSettings(cFile.GatewayDatabaseList[i], "DatabaseName");
                // Boolean.Parse accepts only "True" or "False" in any letter case and throws
                // FormatException on any other text, including an empty value.
                row.Cells[2].Value = Boolean.Parse(cFile.GatewayDBSettings(cFile.GatewayDatabaseList[i], "WinAuth"));

                // Rows using WinAuth get grey read-only Login and Password cells, the same state
                // CellValueChanged applies when the box is ticked later.
                if (Convert.ToBoolean(row.Cells[2].Value, CultureInfo.InvariantCulture))
                {
                    row.Cells[3].ReadOnly = true;
                    row.Cells[4].ReadOnly = true;
                    row.Cells[3].Style.BackColor = Color.LightGray;
                    row.Cells[4].Style.BackColor = Color.LightGray;
                }
                else
                {
                    row.Cells[3].ReadOnly = false;
                    row.Cells[4].ReadOnly = false;
                    row.Cells[3].Style.BackColor = Color.White;
                    row.Cells[4].Style.BackColor = Color.White;
                }

                string decString = "";
                string encString = "";
                encString = cFile.GatewayDBSettings(cFile.GatewayDatabaseList[i], "Password");
                // A blank or whitespace stored password is shown as empty rather than being passed
                // to Decrypt.
                if (string.IsNullOrWhiteSpace(encString))
                {
                    decString = "";
                }
                else
                {
                    decString = new Encryptor().Decrypt(encString);
                }

                row.Cells[3].Value = cFile.GatewayDBSettings(cFile.GatewayDatabaseList[i], "UserName");
                row.Cells[4].Value = decString;

                row.Cells[5].Value = "Delete";

                this.dataGridViewConnections.Rows.Add(row);

            }

            // Raises TextChanged while isLoadingTheForm is still true, which resets the flag
            // without saving.
            TextBoxMCLLocation.Text = frmMain.mCLLocation;
            // Called explicitly because the earlier Checked assignment raises no event when the
            // value stays false.
            EnterpriseModecheck();
            // Writes the just-loaded ConfigFile back before the user has changed anything.
            cFile.Save();
        }

        /// <summary>
        /// Respond to the CellFormatting event of <see cref="dataGridViewConnections"/>
        /// This event will format the value of the password text displayed in the cell
        /// </summary>
        /// <remarks>To Hide the password characters</remarks>
        /// <param name="sender">Sender</param>
        /// <param name="e">DataGridViewCellFormattingEventArgs</param>
        public void dataGridViewConnections_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Column 4 is Password; only the displayed text is replaced, e.g. "abc" is drawn as
            // "***", while the cell keeps the real value that ButtonSave_Click reads.
            if (e.ColumnIndex == 4 && e.Value != null)
            {
                e.Value = new string('*', e.Value.ToString().Length);
            }
        }

        /// <summary>
        /// Respond to the CellContentClick event of <see cref="dataGridViewApplications"/>
        /// </summary>
        /// <remarks>To handle the Delete of the Applications Settings in a cell</remarks>
        /// <param name="sender">DataGridView</param>
        /// <param name="e">DataGridViewCellEventArgs</param>
        public void dataGridViewApplications_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView snd = (DataGridView)sender;

            // The last row is the grid's empty new-row placeholder and is never removed: with
            // three data rows RowCount is 4, so clicks in rows 0 to 2 delete and a click in row 3
            // is ignored. Header clicks have RowIndex -1 and are ignored too.
            if (snd.Columns[e.ColumnIndex] is DataGridViewButtonColumn && e.RowIndex >= 0 && e.RowIndex < snd.RowCount - 1)
            {
                snd.Rows.RemoveAt(e.RowIndex);
            }
        }

        /// <summary>
        /// Respond to the CellContentClick event of <see cref="dataGridViewConnections"/>
        /// </summary>
        /// <remarks>To handle the Delete of the Connections Settings in a cell</remarks>
        /// <param name="sender">DataGridView</param>
        /// <param name="e">DataGridViewCellEventArgs</param>
        public void ddataGridViewConnections_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView snd = (DataGridView)sender;

            // Same rule as the applications grid: only the button column, and never the header or
            // the new-row placeholder.
            if (snd.Columns[e.ColumnIndex] is DataGridViewButtonColumn && e.RowIndex >= 0 && e.RowIndex < snd.RowCount - 1)
            {
                snd.Rows.RemoveAt(e.RowIndex);
            }
        }

        /// <summary>
        /// Respond to the CellValueChanged event of <see cref="dataGridViewConnections"/>
        /// Enable/Disable Login and Password Cell by checking the WinAuth tickbox
        /// </summary>
        public void CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView snd = (DataGridView)sender;

            // The only check box column is WinAuth at index 2, so the offsets +1 and +2 address
            // the Login and Password cells.
            if (snd.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn && e.RowIndex >= 0 && e.RowIndex < snd.RowCount - 1)
            {
                // Ticked makes Login and Password grey and read-only; unticked makes them editable
                // and white again. Their values are kept either way.
                if (Convert.ToBoolean(snd.Rows[e.RowIndex].Cells[e.ColumnIndex].Value, CultureInfo.InvariantCulture))
                {
                    snd.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].ReadOnly = true;
                    snd.Rows[e.RowIndex].Cells[e.ColumnIndex + 2].ReadOnly = true;
                    snd.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].Style.BackColor = Color.LightGray;
                    snd.Rows[e.RowIndex].Cells[e.ColumnIndex + 2].Style.BackColor = Color.LightGray;
                    
                }
                else
                {
                    snd.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].ReadOnly = false;
                    snd.Rows[e.RowIndex].Cells[e.ColumnIndex + 2].ReadOnly = false;
                    snd.Rows[e.RowIndex].Cells[e.ColumnIndex + 1].Style.BackColor = Color.White;
                    snd.Rows[e.RowIndex].Cells[e.ColumnIndex + 2].Style.BackColor = Color.White;
                }
            }

        }

        /// <summary>
        /// Occurs when [current cell dirty state changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        public void dataGridViewConnections_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {

            // A check box edit is otherwise only committed when the cell loses focus; committing
            // on the dirty change makes CellValueChanged fire as soon as the box is clicked.
            if (dataGridViewConnections.IsCurrentCellDirty)
                {
                dataGridViewConnections.CommitEdit(DataGridViewDataErrorContexts.Commit);

            }
        }
        /// <summary>
        /// Respond to the RowLeave event of <see cref="dataGridViewApplications"/>
        /// Apply the text of the Delete of the Applications Settings in a cell
        /// </summary>
        /// <remarks>To force the human readable text to apply to the DataGridView cell of the Applications Settings </remarks>
        /// <param name="sender">DataGridView</param>
        /// <param name="e">DataGridViewCellEventArgs</param>
        public void dataGridViewApplications_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Rows added by the user have no value in their button cell, so writing "Delete" when
            // the row is left gives them the same caption as the rows built in OnLoad.
            DataGridView snd = (DataGridView)sender;

            int J = 0;

            for (J = 0; J <= snd.Rows[e.RowIndex].Cells.Count - 1; J++)
            {
                if (snd.Columns[J] is DataGridViewButtonColumn && e.RowIndex >= 0)
                {
                    snd.Rows[e.RowIndex].Cells[J].Value = "Delete";
                }
            }

        }

        /// <summary>
        /// Respond to the RowLeave event of <see cref="dataGridViewConnections"/>
        /// Apply the text of the Delete of the Connections Settings in a cell
        /// </summary>
        /// <remarks>To force the human readable text to apply to the DataGridView cell of the Connections Settings </remarks>
        /// <param name="sender">DataGridView</param>
        /// <param name="e">DataGridViewCellEventArgs</param>
        public void dataGridViewConnections_RowLeave(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView snd = (DataGridView)sender;

            int J = 0;

            // Same as the applications grid: every button column cell in the row being left gets
            // the "Delete" caption.
            for (J = 0; J <= snd.Rows[e.RowIndex].Cells.Count - 1; J++)
            {
                if (snd.Columns[J] is DataGridViewButtonColumn && e.RowIndex >= 0)
                {
                    snd.Rows[e.RowIndex].Cells[J].Value = "Delete";
                }
            }

        }

        /// <summary>
        /// Respond to the Click event of <see cref="ButtonSave"/>
        /// </summary>
        /// <remarks>To clear current applications and connections, save settings to config and to write to the config file</remarks>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        public void ButtonSave_Click(object sender, EventArgs e)
        {
            // Starts from a fresh ConfigFile and sets each setting from the controls, so nothing
            // from OnLoad's instance is carried over.
            ConfigFile cFile = new ConfigFile() { EnterpriseMode = CheckBoxEnterpriseMode.Checked, UseEightPointThreeTypeFilenames = useShortNames.Checked, EnableReportFileCleanup = cleanupOldReportFilesCheckbox.Checked, ReportFileCleanupIntervalInMinutes = (Int32)crystalFilesIntervalInMinutes.Value };

            cFile.ConnectUsingWinAuth = CheckBoxConnectUsingWinAuth.Checked;
            // Under WinAuth the stored user name and password are written as empty strings;
            // otherwise the password text is encrypted before it is stored.
            if (CheckBoxConnectUsingWinAuth.Checked)
            {
                cFile.ConnectionUserName = "";
                cFile.ConnectionPassword = "";
            }
            else
            {
                cFile.ConnectionUserName = TextBoxUserName.Text;
                cFile.ConnectionPassword = new Encryptor().Encrypt(TextBoxPassword.Text);
            }

            cFile.MaxImporters = (Int32)NumericUpDownMaxImporters.Value;
            // The decimal control value becomes the double setting, so a value of 5 is saved as
            // 5.0.
            cFile.ImporterTimeoutInMinutes = (double)NumericUpDownImporterTimeoutInMinutes.Value;
            cFile.ImporterRecheckInMinutes = (Int32)NumericUpDownImporterRecheckInMinutes.Value;
            cFile.ImporterCleanupIntervalInMinutes = (Int32)NumericUpDownImporterCleanupIntervalInMinutes.Value;
            cFile.TcpPort = (Int32)NumericUpDownTcpPort.Value;

            // CleanApplications runs before any row is added back, so the saved application list
            // is built from the grid rows as they are now.
            cFile.CleanApplications();

            foreach (DataGridViewRow dgvRow in dataGridViewApplications.Rows)
            {
                string name = dgvRow.Cells[0].Value?.ToString();
                string path = dgvRow.Cells[1].Value?.ToString();
                string interval = dgvRow.Cells[2].Value?.ToString();
                string timeout = dgvRow.Cells[3].Value?.ToString();

                // An external application is added only when Name, Path, Interval and Timeout are
                // all non-empty. The new-row placeholder has a null Name and is skipped, and a row
                // missing any field is dropped unless its Name contains MPEMAILPROCESSOR.
                if(!String.IsNullOrEmpty(name) && !String.IsNullOrEmpty(path) && !String.IsNullOrEmpty(interval) && !String.IsNullOrEmpty(timeout))
                {
                    cFile.AddExternalApplication(name, path, interval, timeout);
                }
                else if(name != null && name.ToUpperInvariant().Contains("MPEMAILPROCESSOR"))
                {
                    cFile.AddInbuiltApplication(name, interval, timeout, eInbuiltApp.EmailProcessor);
                }
            }

            // CleanGatewayDatabase runs before any row is added back, so the saved database list
            // is built from the grid rows as they are now.
            cFile.CleanGatewayDatabase();

            foreach (DataGridViewRow dgvRow in dataGridViewConnections.Rows)
            {
                string serverName = dgvRow.Cells[0].Value?.ToString();
                string databaseName = dgvRow.Cells[1].Value?.ToString();
                bool winAuth = Convert.ToBoolean(dgvRow.Cells[2].Value, CultureInfo.InvariantCulture);
                string userName = dgvRow.Cells[3].Value?.ToString();
                string password = dgvRow.Cells[4].Value?.ToString();

                // Rows without both a server and a database name, including the new-row
                // placeholder, are not saved.
                if (!string.IsNullOrEmpty(serverName) && !string.IsNullOrEmpty(databaseName))
                {
                    if (winAuth)
                    {
                        // WinAuth rows are saved with empty login and password whatever the hidden
                        // cells still hold.
                        cFile.SaveGatewayDB(serverName, databaseName, true, "", "");
                    }
                    else if(!String.IsNullOrEmpty(serverName) && !String.IsNullOrEmpty(databaseName))
                    {
                        cFile.SaveGatewayDB(serverName, databaseName, winAuth, userName, new Encryptor().Encrypt(password));
                    }
                }
            }

            // Everything is written in one Save after all settings and lists are set on this
            // instance.
            cFile.Save();

            // Called only after Save has written the file.
            frmMain.ReloadSettings(false);

            // Closing raises Closed, which sets hasBeenClosed.
            Close();
        }

        /// <summary>
        /// Populates the form, based on the Enterprise Mode bool state
        /// </summary>
        private void EnterpriseModecheck()
        {

            // In enterprise mode the gateway database grid replaces the single connection-file
            // panel and the WinAuth and credential controls are hidden; otherwise the panel is
            // shown and UsingWinAuthCheck decides whether the credentials are visible.
            if (CheckBoxEnterpriseMode.Checked)
            {
                CheckBoxConnectUsingWinAuth.Visible = false;
                GroupBoxCredentials.Visible = false;
                GroupBoxGatewayDatabases.Visible = true;
                GroupBoxEnterpriseModeFalse.Visible = false;
            }
            else
            {
                CheckBoxConnectUsingWinAuth.Visible = true;
                UsingWinAuthCheck();
                GroupBoxGatewayDatabases.Visible = false;
                GroupBoxEnterpriseModeFalse.Visible = true;                
            }

        }

        /// <summary>
        /// Respond to the <see cref="CheckBoxEnterpriseMode"/> event
        /// To populate the form, based on the Enterprise Mode bool state
        /// </summary>
        /// <remarks>To Show/Hide objects on the form</remarks>
        /// <param name="sender">The CheckBox's sender</param>
        /// <param name="e">The CheckBox's <see cref="EventArgs"/> instance containing the event data.</param>
        public void CheckBoxEnterpriseMode_CheckedChanged(object sender, EventArgs e)
        {
            EnterpriseModecheck();
        }

        /// <summary>
        /// To populate the form, based on the WinAuth bool state
        /// </summary>
        private void UsingWinAuthCheck()
        {
            // The credentials group is visible only when WinAuth is unchecked.
            if (CheckBoxConnectUsingWinAuth.Checked)
            {
                GroupBoxCredentials.Visible = false;
            }
            else
            {
                GroupBoxCredentials.Visible = true;
            }
        }

        /// <summary>
        /// Respond to the <see cref="CheckBoxConnectUsingWinAuth"/> event
        /// To populate the form, based on the WinAuth bool state
        /// </summary>
        /// <remarks>To Show/Hide objects on the form</remarks>
        /// <param name="sender">The CheckBox's sender</param>
        /// <param name="e">The CheckBox's <see cref="EventArgs"/> instance containing the event data.</param>
        public void CheckBoxConnectUsingWinAuth_CheckedChanged(object sender, EventArgs e)
        {
            UsingWinAuthCheck();
        }

        /// <summary>
        /// Occurs when Frm Config Setting is Closed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        public void frmConfigurationSettings_Closed(object sender, EventArgs e)
        {
            // Set on every close, whether by Save or by the window's close button.
            hasBeenClosed = true;
        }

        /// <summary>
        /// Select the location of the connection file
        /// </summary>
        private void BrowseForConnectionFile(string FileName = "")
        {
            // Created outside the try, but it is written only when the user confirms a file.
            ConfigFile cFile = new ConfigFile();
            try
            {
                // Create a OpenFileDialog to request a path and file name.

                using (OpenFileDialog saveFileDialog = new OpenFileDialog())
                {
                    // Initialize the OpenFileDialog to look for connection files.
                    saveFileDialog.Filter = "mcl/mei files|*.mcl; *.mei";
                    // A caller-supplied FileName preselects that file; with the default empty
                    // string the dialog is seeded from frmMain.mCLLocation instead.
                    saveFileDialog.FileName = FileName;

                    //if we have not specified a specific filename file as the function input parameter then try and pull one in from the current location
                    if (string.IsNullOrEmpty(FileName))
                    {
                        string CurrentFile = frmMain.mCLLocation;

                        if (!String.IsNullOrEmpty(CurrentFile))
                        {
                            // The start folder is used only if it exists and the file name only if
                            // the file exists, so a stale path opens the dialog with a blank name.
                            if (System.IO.Directory.Exists(Path.GetDirectoryName(CurrentFile)))
                            {
                                saveFileDialog.InitialDirectory = Path.GetDirectoryName(CurrentFile);
                            }

                            if (System.IO.File.Exists(CurrentFile))
                            {
                                saveFileDialog.FileName = Path.GetFileName(CurrentFile);
                            }
                            else
                            {
                                saveFileDialog.FileName = "";
                            }
                        }
                    }

                    // Determine whether the user selected a file name from the OpenFileDialog, and that it's not blank.
                    if ((saveFileDialog.ShowDialog() == DialogResult.OK) && (saveFileDialog.FileName != ""))
                    {
                        //now save the connection information

                        frmMain.mCLLocation = saveFileDialog.FileName;

                        // Assigning the text raises TextChanged, which after loading also writes
                        // the connection file path when the file exists, before the Save below
                        // runs.
                        TextBoxMCLLocation.Text = saveFileDialog.FileName;

                        //save connection file path
                        cFile.ConnectionFile = frmMain.mCLLocation;
                        // Stores the chosen path as ConnectionFile and then lets frmMain reload.
                        cFile.Save();

                        frmMain.ReloadSettings(false);
                    }

                }


            }
            catch (Exception ex)
            {
                // Any failure in the dialog, the save or the reload is shown to the user as a
                // message box instead of propagating.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Handles the TextChanged event of The MCL File location textbox.
        /// </summary>
        private void TextBoxMCLLocation_TextChanged(object sender, EventArgs e)
        {
            // Suppress this event while loading to prevent multiple writes during load.
            if (!isLoadingTheForm)
            {
                // Uses frmMain.mCLLocation rather than the text box text, and writes nothing when
                // that file does not exist.
                ConfigFile cFile = new ConfigFile();
                if (System.IO.File.Exists(frmMain.mCLLocation))
                {
                    cFile.ConnectionFile = frmMain.mCLLocation;
                    cFile.Save();

                    frmMain.ReloadSettings(false);
                }
            }
            else
            {
                // The first TextChanged after OnLoad sets the flag only clears it, so every later
                // change is saved.
                isLoadingTheForm = false;
            }
        }
        /// <summary>
        /// Handles the Click event of the ButtonFolderBrowse control.
        /// </summary>
        private void ButtonFolderBrowse_Click(object sender, EventArgs e)
        {
            // Uses the default empty file name, so the dialog starts from the current connection
            // file path.
            BrowseForConnectionFile();
        }

        #endregion
    }
}
