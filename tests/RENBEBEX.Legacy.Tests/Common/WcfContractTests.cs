/*
 * Runs a real net.tcp WCF round trip of the IWCFServer contract on a free loopback port. An
 * in-process QueueServer is hosted by ServiceHost, and a ChannelFactory client calls FileQueue.
 * The test checks that the queued ImportFile arrives with its database and importer intact. Both
 * ends use equal binding settings, and both are aborted in finally, so the port is released even
 * when an assertion fails.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using MPServiceCommon;
using Xunit;

namespace RENBEBEX.Legacy.Tests.Common
{
    public class WcfContractTests
    {
        /// <summary>
        /// ServiceHost is given this ready-made instance, and WCF accepts a service instance only
        /// with InstanceContextMode.Single.
        /// </summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        private class QueueServer : IWCFServer
        {
            /// <summary>
            /// The test fills this list before the host opens, and FileQueue returns it as it is.
            /// </summary>
            public List<ImportFile> Queue = new List<ImportFile>();
            public List<ImportFile> FileQueue() { return Queue; }
            public List<MP5Database> Databases() { return new List<MP5Database>(); }
            public List<MP5Application> Applications(MP5Database myDB) { return myDB.ApplicationList; }
            public void RunApplication(string appName, string dbName) { }
            public bool ServiceInitialised() { return true; }
            public string ServiceVersion() { return ""; }
            public string ConnectionFile() { return ""; }
            public int GetCurrentProcessCount() { return 0; }
        }

        /// <summary>
        /// Client and host must agree on quotas and message sizes; each call builds a separate
        /// binding object with the same values.
        /// </summary>
        private static NetTcpBinding Binding()
        {
            // As the service (WCFServer.Configure) and the manager (frmMain) set it up.
            return new NetTcpBinding
            {
                ReaderQuotas = { MaxStringContentLength = 262144, MaxArrayLength = 262144, MaxBytesPerRead = 262144 },
                MaxReceivedMessageSize = 20000000L,
                MaxBufferSize = 20000000,
                MaxBufferPoolSize = 20000000L
            };
        }

        /// <summary>
        /// Port 0 lets the system pick a free port, which is read back and then released for the
        /// host to bind.
        /// </summary>
        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void FileQueueCrossesTheNetTcpEndpoint()
        {
            var db = new MP5Database { DatabaseName = "MonitorPro", ServerName = "localhost" };
            var importer = new MP5Database.ImporterDetails { ImportID = 7, ImporterName = "Loggers", ImportFolder = "/tmp/in" };
            var server = new QueueServer();
            server.Queue.Add(new ImportFile(db, importer, "/tmp/in/readings.csv"));
            var address = "net.tcp://localhost:" + FreePort() + "/mps";

            var host = new ServiceHost(server, new Uri(address));
            host.AddServiceEndpoint(typeof(IWCFServer), Binding(), "");
            host.Open();
            var factory = new ChannelFactory<IWCFServer>(Binding(), new EndpointAddress(address));
            try
            {
                // The call crosses the endpoint, so each ImportFile is serialized on the host and
                // rebuilt on the client.
                List<ImportFile> queue = factory.CreateChannel().FileQueue();

                ImportFile file = Assert.Single(queue);
                // The file was queued with the full path "/tmp/in/readings.csv", and FileName is
                // expected to be just "readings.csv". A newly queued file is expected to be
                // Pending.
                Assert.Equal("readings.csv", file.FileName);
                Assert.Equal("MonitorPro", file.Database.DatabaseName);
                Assert.Equal("Loggers", file.Importer.ImporterName);
                Assert.Equal(ImportFile.EImportStatus.Pending, file.ImportStatus);
            }
            finally
            {
                // Abort shuts the client and host down at once, without waiting for a graceful
                // close.
                factory.Abort();
                host.Abort();
            }
        }
    }
}
