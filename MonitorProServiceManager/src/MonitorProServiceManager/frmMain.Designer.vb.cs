/*
 * Holds the form's constructor and the fields that the background refresh fills. The logger and
 * the ManageApps dialog are created before InitializeComponent. After it, the worker and tree
 * events that the layout code does not wire are attached. The service channel is opened before the
 * status strip text is set.
 */
using System.ServiceProcess;
using System.Windows.Forms;
using System.Collections.Generic;
namespace MonitorProServiceManager
{
	public partial class frmMain : Form
	{
		public frmMain()
		{
			logger = NLog.LogManager.GetCurrentClassLogger();
			manageApps = new ManageApps(this);
			InitializeComponent();
			BackgroundWorker1.DoWork += BackgroundWorker1_DoWork;
			BackgroundWorker1.RunWorkerCompleted += BackgroundWorker1_RunWorkerCompleted;
			tvwDatabaseDetails.NodeMouseClick += tvwDatabaseDetails_NodeMouseClick;
			ctxApplication.Opening += ctxApplication_Opening;
			initializeWCFServiceEndPoint();
            svnRevision.Text = "2.3.4918_8d24338e2 built on 2019-04-17T16:18:17";
		}
		/// <summary>
		/// Filled on the worker thread and drained on the UI thread in
		/// BackgroundWorker1_RunWorkerCompleted.
		/// </summary>
		private List<ListViewItem> newEvents = new List<ListViewItem>();
		private List<TreeNode> tnList = new List<TreeNode>();
		private List<TreeNode> tnObjectList = new List<TreeNode>();
		private int BackgroundWorker1_RunWorkerCompleted_count = 1;
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "channelFactory")]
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
	}
}
