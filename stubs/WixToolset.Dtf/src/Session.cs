// Stand-in for WixToolset.Dtf.WindowsInstaller (not served): only the members the project calls.
// Windows Installer writes Log lines to the installation log; the stand-in writes them to a TextWriter.
using System.IO;

namespace WixToolset.Dtf.WindowsInstaller
{
    /// <summary>The installer session a custom action runs in.</summary>
    public sealed class Session
    {
        private readonly TextWriter _log;

        public Session(CustomActionData customActionData, TextWriter log)
        {
            CustomActionData = customActionData;
            _log = log;
        }

        public CustomActionData CustomActionData { get; }

        public void Log(string msg) => _log.WriteLine(msg);
    }
}
