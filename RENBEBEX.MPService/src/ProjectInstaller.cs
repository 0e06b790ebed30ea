using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace RENBEBEX.MPService
{
	public partial class ProjectInstaller
	{
		/// <summary>public default constructor</summary>
		/// <remarks>required for installing of windows service</remarks>
		public ProjectInstaller()
		{

			//This call is required by the Component Designer.
			InitializeComponent();

		}


		//Installer1_Committed
		public void ServiceInstaller1_Committed(object sender, InstallEventArgs e)
		{

			// Committed fires only after a successful install; this name must match ServiceName in
			// InitializeComponent.
			using (ServiceController sc = new ServiceController("MonitorProService"))
			{
				sc.Start();
			}
		}
	}
}
