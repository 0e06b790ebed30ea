using System.ComponentModel;
using System.Configuration.Install;

namespace RENBEBEX.MPService
{
	[RunInstaller(true)]
	public partial class ProjectInstaller : Installer
	{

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

		//NOTE: the following procedure is required by the Component Designer
		//It can be modified using the Component Designer.
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			ServiceProcessInstaller1 = new System.ServiceProcess.ServiceProcessInstaller();
			ServiceInstaller1 = new System.ServiceProcess.ServiceInstaller();
			ServiceInstaller1.Committed += ServiceInstaller1_Committed;
			//
			//ServiceProcessInstaller1
			//
			ServiceProcessInstaller1.Account = System.ServiceProcess.ServiceAccount.LocalSystem;
			ServiceProcessInstaller1.Password = null;
			ServiceProcessInstaller1.Username = null;

			//
			//ServiceInstaller1
			//
			ServiceInstaller1.DisplayName = "MonitorProService";
			ServiceInstaller1.ServiceName = "MonitorProService";
			ServiceInstaller1.StartType = System.ServiceProcess.ServiceStartMode.Automatic;
			//
			//ProjectInstaller
			//
			Installers.AddRange(new Installer[] {
				ServiceProcessInstaller1,
				ServiceInstaller1
			});

		}
		internal System.ServiceProcess.ServiceProcessInstaller ServiceProcessInstaller1;
		internal System.ServiceProcess.ServiceInstaller ServiceInstaller1;
	}
}
