// Stand-in for IIS / xsp4 (see Program.cs): lives in the site's application domain and hands each
// HttpListener request to HttpRuntime.
using System;
using System.Net;
using System.Threading;
using System.Web;

namespace WebFormsHost
{
    public class SiteHost : MarshalByRefObject
    {
        private HttpListener _listener;

        public override object InitializeLifetimeService() => null;

        public void Start(int port)
        {
            _listener = new HttpListener();
            _listener.Prefixes.Add("http://localhost:" + port + "/");
            _listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        private void Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context = _listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => HttpRuntime.ProcessRequest(new ListenerWorkerRequest(context)));
            }
        }
    }
}
