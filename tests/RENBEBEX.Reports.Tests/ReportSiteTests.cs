/*
 * Starts WebFormsHost.exe under mono as a separate process that serves the site folder on a free
 * port. The tests send plain HTTP requests without following redirects, and the process is killed
 * when each test ends. Because xUnit makes a new instance per test, each test gets its own host
 * process and port. The tests check which redirects the report page and the error page answer
 * with, first when the token is missing and then when no SQL Server can be reached.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using Xunit;

namespace RENBEBEX.Tests.Reports
{
    /// <summary>
    /// The report site served from its folder (as the README starts it) by the IIS/xsp4 stand-in.
    /// </summary>
    public class ReportSiteTests : IDisposable
    {
        private readonly Process _host;
        private readonly int _port;

        public ReportSiteTests()
        {
            // Binding port 0 makes the system pick a free port, which is read back and then
            // released for the host.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            _port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            string hostExe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WebFormsHost.exe");
            // The root is "." and the working directory is the site folder, so the host's
            // Path.GetFullPath resolves the root to that folder.
            var start = new ProcessStartInfo("mono", "\"" + hostExe + "\" --root . --port " + _port)
            {
                WorkingDirectory = SiteFolder(),
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            _host = Process.Start(start);
            // The host prints one line after its listener has started, so reading that line blocks
            // until requests can be served.
            _host.StandardOutput.ReadLine();
        }

        /// <summary>
        /// CallerFilePath supplies this source file's path at compile time. The site folder lies
        /// two levels above that file's folder, in RENBEBEX.Reports.
        /// </summary>
        private static string SiteFolder([CallerFilePath] string here = "") =>
            Path.GetFullPath(Path.Combine(Path.GetDirectoryName(here), "..", "..", "RENBEBEX.Reports"));

        private HttpWebResponse Get(string path)
        {
            var request = (HttpWebRequest)WebRequest.Create("http://localhost:" + _port + "/" + path);
            // Redirects are not followed, so the test itself sees the 302 status and its Location
            // header.
            request.AllowAutoRedirect = false;
            request.Timeout = 60000;
            return (HttpWebResponse)request.GetResponse();
        }

        public void Dispose()
        {
            // Kill stops the host, which otherwise sleeps forever. WaitForExit then waits until
            // the process is gone.
            _host.Kill();
            _host.WaitForExit();
        }

        [Fact]
        public void ReportWithoutToken_RedirectsToErrorPage()
        {
            using (HttpWebResponse response = Get("CrystalReport.aspx"))
            {
                Assert.Equal(HttpStatusCode.Found, response.StatusCode);
                // The Location is expected to name port 5080, not the port this host was started
                // on.
                Assert.Equal("http://localhost:5080/Error", response.Headers["Location"]);
            }
        }

        [Fact]
        public void ReportWithToken_WithoutSqlServer_EndsOnErrorPage()
        {
            string errorRedirect;
            using (HttpWebResponse response = Get("CrystalReport.aspx?token=abc"))
            {
                errorRedirect = response.Headers["Location"];
                Assert.Contains("/Error.aspx?aspxerrorpath=/CrystalReport.aspx", errorRedirect);
            }
            // The Location is cut from "Error.aspx" onward, so
            // "/Error.aspx?aspxerrorpath=/CrystalReport.aspx" is requested again on this host's
            // own port.
            using (HttpWebResponse response = Get(errorRedirect.Substring(errorRedirect.IndexOf("Error.aspx"))))
            {
                Assert.Equal("http://localhost:5080/Error", response.Headers["Location"]);
            }
        }
    }
}
