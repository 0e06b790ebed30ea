// Stand-in for IIS / xsp4, the host of the WebForms report site (006). Debian's mono-xsp4 4.2 does not
// start on Debian's Mono 6.8 (its xsp4.exe needs Mono.Security.Protocol.Tls, which that Mono no longer
// ships), so this host does xsp4's part: it serves one site folder on http://localhost:PORT/ through
// System.Web's own hosting (ApplicationHost, HttpRuntime) and HttpListener, until it is stopped.
// Usage: mono WebFormsHost.exe --root SITE_FOLDER --port PORT
using System;
using System.IO;
using System.Threading;
using System.Web.Hosting;

namespace WebFormsHost
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string root = ".";
            int port = 8080;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--root") root = args[i + 1];
                else if (args[i] == "--port") port = int.Parse(args[i + 1]);
            }
            root = Path.GetFullPath(root);

            // The site's application domain loads the host class from the site's bin folder.
            string hostAssembly = typeof(Program).Assembly.Location;
            File.Copy(hostAssembly, Path.Combine(root, "bin", Path.GetFileName(hostAssembly)), true);

            var host = (SiteHost)ApplicationHost.CreateApplicationHost(typeof(SiteHost), "/", root);
            host.Start(port);
            Console.WriteLine("Serving " + root + " on http://localhost:" + port + "/");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
