/*
 * Dialog for adding or editing one monitored application: an executable path, a name without
 * spaces, a timeout and a run interval in minutes. On load it either resets the fields or fills
 * them from the configuration entry named by AppToLoad. Save validates, writes the entry through
 * frmMain.ConfigFile and asks the owning main form to reload its settings before closing.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace RENBEBEX.MPService.Manager
{
    public class ManageApps : Form
    {
        //Form overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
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

        private System.ComponentModel.Container components;
        internal Label lblPath;
        internal TextBox txtPath;
        internal Button btnFileBrowse;
        internal OpenFileDialog OpenFileDialog1;
        internal Label lblApplicationName;
        internal TextBox txtApplicationName;
        internal Label lblTimeout;
        internal Label Label4;
        internal Label Label5;
        internal Label lblInterval;
        internal Button btnCancel;
        internal Button btnSave;
        internal ErrorProvider ErrorProvider1;
        /// <summary>
        /// The designer bounds the timeout to 5–240 minutes and the interval to 3–8640 minutes (six
        /// days); setting Value outside these bounds throws.
        /// </summary>
        internal NumericUpDown numTimeout;
        internal NumericUpDown numInterval;
        /// <summary>
        /// Must be set before the form is shown because the Load handler reads it; null or empty
        /// opens a blank form for a new entry.
        /// </summary>
        public string AppToLoad;

        readonly frmMain _frmMain;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            lblPath = new Label();
            txtPath = new TextBox();
            btnFileBrowse = new Button();
            btnFileBrowse.Click += new EventHandler(btnFileBrowse_Click);
            OpenFileDialog1 = new OpenFileDialog();
            lblApplicationName = new Label();
            txtApplicationName = new TextBox();
            lblTimeout = new Label();
            Label4 = new Label();
            Label5 = new Label();
            lblInterval = new Label();
            btnCancel = new Button();
            btnCancel.Click += new EventHandler(btnCancel_Click);
            btnSave = new Button();
            btnSave.Click += new EventHandler(btnSave_Click);
            ErrorProvider1 = new ErrorProvider(components);
            numInterval = new NumericUpDown();
            numTimeout = new NumericUpDown();
            ((ISupportInitialize)ErrorProvider1).BeginInit();
            ((ISupportInitialize)numInterval).BeginInit();
            ((ISupportInitialize)numTimeout).BeginInit();
            SuspendLayout();
            //
            //lblPath
            //
            lblPath.AutoSize = true;
            lblPath.Location = new System.Drawing.Point(12, 15);
            lblPath.Name = "lblPath";
            lblPath.Size = new System.Drawing.Size(29, 13);
            lblPath.TabIndex = 0;
            lblPath.Text = "Path";
            //
            //txtPath
            //
            txtPath.Location = new System.Drawing.Point(54, 12);
            txtPath.Name = "txtPath";
            txtPath.Size = new System.Drawing.Size(287, 20);
            txtPath.TabIndex = 1;
            //
            //btnFileBrowse
            //
            btnFileBrowse.CausesValidation = false;
            btnFileBrowse.Location = new System.Drawing.Point(357, 12);
            btnFileBrowse.Name = "btnFileBrowse";
            btnFileBrowse.Size = new System.Drawing.Size(28, 20);
            btnFileBrowse.TabIndex = 2;
            btnFileBrowse.Text = "...";
            btnFileBrowse.UseVisualStyleBackColor = true;
            //
            //OpenFileDialog1
            //
            OpenFileDialog1.FileName = "OpenFileDialog1";
            //
            //lblApplicationName
            //
            lblApplicationName.AutoSize = true;
            lblApplicationName.Location = new System.Drawing.Point(13, 42);
            lblApplicationName.Name = "lblApplicationName";
            lblApplicationName.Size = new System.Drawing.Size(90, 13);
            lblApplicationName.TabIndex = 3;
            lblApplicationName.Text = "Application Name";
            //
            //txtApplicationName
            //
            txtApplicationName.Location = new System.Drawing.Point(109, 39);
            txtApplicationName.Name = "txtApplicationName";
            txtApplicationName.Size = new System.Drawing.Size(232, 20);
            txtApplicationName.TabIndex = 4;
            //
            //lblTimeout
            //
            lblTimeout.AutoSize = true;
            lblTimeout.Location = new System.Drawing.Point(13, 68);
            lblTimeout.Name = "lblTimeout";
            lblTimeout.Size = new System.Drawing.Size(45, 13);
            lblTimeout.TabIndex = 5;
            lblTimeout.Text = "Timeout";
            //
            //Label4
            //
            Label4.AutoSize = true;
            Label4.Location = new System.Drawing.Point(164, 68);
            Label4.Name = "Label4";
            Label4.Size = new System.Drawing.Size(43, 13);
            Label4.TabIndex = 7;
            Label4.Text = "minutes";
            //
            //Label5
            //
            Label5.AutoSize = true;
            Label5.Location = new System.Drawing.Point(164, 95);
            Label5.Name = "Label5";
            Label5.Size = new System.Drawing.Size(110, 13);
            Label5.TabIndex = 10;
            Label5.Text = "minutes between runs";
            //
            //lblInterval
            //
            lblInterval.AutoSize = true;
            lblInterval.Location = new System.Drawing.Point(13, 95);
            lblInterval.Name = "lblInterval";
            lblInterval.Size = new System.Drawing.Size(42, 13);
            lblInterval.TabIndex = 8;
            lblInterval.Text = "Interval";
            //
            //btnCancel
            //
            btnCancel.CausesValidation = false;
            btnCancel.Location = new System.Drawing.Point(331, 137);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(54, 27);
            btnCancel.TabIndex = 11;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            //
            //btnSave
            //
            btnSave.Location = new System.Drawing.Point(268, 137);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(57, 27);
            btnSave.TabIndex = 12;
            btnSave.Text = "Save";
            btnSave.UseVisualStyleBackColor = true;
            //
            //ErrorProvider1
            //
            ErrorProvider1.BlinkRate = 0;
            ErrorProvider1.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            ErrorProvider1.ContainerControl = this;
            //
            //numInterval
            //
            numInterval.Location = new System.Drawing.Point(109, 93);
            numInterval.Maximum = new decimal(new int[] {8640, 0, 0, 0});
            numInterval.Minimum = new decimal(new int[] {3, 0, 0, 0});
            numInterval.Name = "numInterval";
            numInterval.Size = new System.Drawing.Size(49, 20);
            numInterval.TabIndex = 13;
            numInterval.Value = new decimal(new int[] {3, 0, 0, 0});
            //
            //numTimeout
            //
            numTimeout.Location = new System.Drawing.Point(109, 66);
            numTimeout.Maximum = new decimal(new int[] {240, 0, 0, 0});
            numTimeout.Minimum = new decimal(new int[] {5, 0, 0, 0});
            numTimeout.Name = "numTimeout";
            numTimeout.Size = new System.Drawing.Size(49, 20);
            numTimeout.TabIndex = 14;
            numTimeout.Value = new decimal(new int[] {120, 0, 0, 0});
            //
            //ManageApps
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(397, 176);
            Controls.Add(numTimeout);
            Controls.Add(numInterval);
            Controls.Add(btnSave);
            Controls.Add(btnCancel);
            Controls.Add(Label5);
            Controls.Add(lblInterval);
            Controls.Add(Label4);
            Controls.Add(lblTimeout);
            Controls.Add(txtApplicationName);
            Controls.Add(lblApplicationName);
            Controls.Add(btnFileBrowse);
            Controls.Add(txtPath);
            Controls.Add(lblPath);
            Name = "ManageApps";
            Text = "MP5 Application";
            ((ISupportInitialize)ErrorProvider1).EndInit();
            ((ISupportInitialize)numInterval).EndInit();
            ((ISupportInitialize)numTimeout).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        public ManageApps(frmMain frmMain)
        {
            _frmMain = frmMain;
            InitializeComponent();
            Load += new EventHandler(ManageApps_Load);
        }

        public void btnFileBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog1.Filter = "exe (*.exe)|*.exe";
            // Clearing FileName first means a cancelled dialog leaves it empty, so the compare
            // below is true only when a file was chosen.
            OpenFileDialog1.FileName = "";

            OpenFileDialog1.ShowDialog();

            if (String.Compare(OpenFileDialog1.FileName, "") > 0)
            {
                txtPath.Text = OpenFileDialog1.FileName;
                if (String.IsNullOrEmpty(txtApplicationName.Text))
                {
                    // The name is filled in only when blank, e.g. "My App.exe" gives "MyApp", so
                    // it passes the no-spaces check.
                    txtApplicationName.Text = Path.GetFileNameWithoutExtension(OpenFileDialog1.FileName).ToString().Replace(" ", "");
                }
            }
        }

        public void btnSave_Click(object sender, EventArgs e)
        {
            if (ValidateForm())
            {
                SaveForm();
                Close();
            }
        }

        private void SaveForm()
        {
            var newApp = new MPServiceCommon.MP5Application
                         {
                             Name = txtApplicationName.Text, 
                             Path = txtPath.Text,
                             Interval = Convert.ToInt32(numInterval.Value),
                             TimeOut = Convert.ToInt32(numTimeout.Value)
                         };

            // The entry is stored and the file written before the reload, so the main form reads
            // the updated settings.
            frmMain.ConfigFile.SaveApp(newApp);
            frmMain.ConfigFile.Save();
            _frmMain.ReloadSettings(false);
        }

        public void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs every check instead of stopping at the first, so all problems are flagged at once;
        /// the two name checks exclude each other, so the name box gets one message.
        /// </summary>
        private bool ValidateForm()
        {
            bool output = true;

            if (String.IsNullOrEmpty(txtApplicationName.Text))
            {
                ErrorProvider1.SetError(txtApplicationName, "Please enter an Application Name");
                output = false;
            }

            if (!String.IsNullOrEmpty(txtApplicationName.Text) && txtApplicationName.Text.Contains(" "))
            {
                ErrorProvider1.SetError(txtApplicationName, "Application Name cannot contain spaces");
                output = false;
            }

            if (String.IsNullOrEmpty(txtPath.Text))
            {
                ErrorProvider1.SetError(txtPath, "Please enter a path");
                output = false;
            }

            return output;
        }

        private void ManageApps_Load(object sender, EventArgs e)
        {
            ErrorProvider1.Clear();

            if (String.IsNullOrEmpty(AppToLoad))
            {
                txtApplicationName.Text = "";
                txtPath.Text = "";
                numInterval.Value = numInterval.Minimum;
                // A new entry starts at the minimum interval of 3 and a 120-minute timeout,
                // matching the designer defaults.
                numTimeout.Value = Convert.ToDecimal(120);
                return;
            }

            txtApplicationName.Text = AppToLoad;
            txtPath.Text = frmMain.ConfigFile.AppData(AppToLoad, "Path");
            // Stored values are parsed with the invariant culture; non-numeric text makes
            // int.Parse throw, and a value out of range makes the Value setter throw.
            numInterval.Value = int.Parse(frmMain.ConfigFile.AppData(AppToLoad, "Interval"), CultureInfo.InvariantCulture);
            numTimeout.Value = int.Parse(frmMain.ConfigFile.AppData(AppToLoad, "Timeout"), CultureInfo.InvariantCulture);
        }
    }
}
