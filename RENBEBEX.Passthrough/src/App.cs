namespace RENBEBEX.Passthrough;

public class App : System.Windows.Application
{

	[System.Diagnostics.DebuggerNonUserCode]
	[System.CodeDom.Compiler.GeneratedCode ("PresentationBuildTasks", "8.0.5.0")]
    public void InitializeComponent()
    {
		this.StartupUri = new System.Uri("MainWindow.xaml", System.UriKind.Relative);
    }

	[System.STAThread()]
	[System.Diagnostics.DebuggerNonUserCode()]
	[System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "8.0.5.0")]
    public static void Main()
    {
		App app = new App();
		app.InitializeComponent();
		app.Run();
	}
}
