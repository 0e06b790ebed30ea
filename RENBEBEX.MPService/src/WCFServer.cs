/*
 * Implements IWCFServer by forwarding queries to the MonitorProService it is constructed with and
 * to MonitorProService's static members. Queries that need FileImportManager return an empty list
 * or zero while it is null, so clients can poll before it exists. Configure sets up the host with
 * metadata over HTTP GET and a NetTcp binding with raised size quotas.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using Ninject.Parameters;
using MPServiceCommon;
using RENBEBEX.BOL;
using System.Diagnostics;

namespace RENBEBEX.MPService
{
	/// <summary>
	/// Single instance mode means one WCFServer object handles every client call, so all clients
	/// share its service field.
	/// </summary>
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
	public class WCFServer : IWCFServer
	{
		private MonitorProService service;

		public WCFServer(MonitorProService service)
		{
			this.service = service;
		}

		public List<ImportFile> FileQueue()
		{
			if (service.FileImportManager == null)
			{
				return new List<ImportFile>();
			}
			return service.FileImportManager.FileQueue;
		}

		public List<MP5Database> Databases()
		{
			if (service.FileImportManager == null)
			{
				return new List<MP5Database>();
			}
			return service.FileImportManager.Databases;
		}

		/// <summary>
		/// If myDB is null, or reading ApplicationList throws, the error is logged with its
		/// location and an empty list is returned instead of a fault.
		/// </summary>
		public List<MP5Application> Applications(MP5Database myDB)
		{
			try
			{
				return myDB.ApplicationList;
			}
			catch (Exception ex)
			{
				MonitorProService.Logger.Write(ex.Message + "- Location: Applications()", NLog.LogLevel.Error);
				return new List<MP5Application>();
			}
		}

		public void RunApplication(string appName, string dbName)
		{
			MonitorProService.RunApplication(appName, dbName);
		}

		public bool ServiceInitialised()
		{
			return MonitorProService.isInitialised;
		}

		public int GetCurrentProcessCount()
		{
			if (service.FileImportManager == null)
			{
				return 0;
			}
			return service.FileImportManager.GetCurrentProcessCount();
		}

		public string ServiceVersion()
		{
			// This reads the file version resource of the running assembly, which need not match
			// its assembly version.
			FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
			return versionInfo.FileVersion;	
		}

        public string ConnectionFile()
        {
			return MonitorProService.ConfigFile.ConnectionFile;
        }

        /// <summary>
        /// WCF calls this static Configure method on the service class to set up its host in code.
        /// </summary>
        public static void Configure(ServiceConfiguration config)
        {
            config.Description.Behaviors.Add(new ServiceMetadataBehavior { HttpGetEnabled = true });

            var netTcpBinding = new NetTcpBinding();
            // Reader quotas are raised to 262144, or 256 KB, for string content, array length and
            // bytes per read.
            netTcpBinding.ReaderQuotas.MaxStringContentLength = 262144;
            netTcpBinding.ReaderQuotas.MaxArrayLength = 262144;
            netTcpBinding.ReaderQuotas.MaxBytesPerRead = 262144;
            // Message and buffer sizes are set to 20,000,000 bytes. MaxBufferSize is kept equal to
            // MaxReceivedMessageSize, since buffered transfer requires the two to match.
            netTcpBinding.MaxReceivedMessageSize = 20000000;
            netTcpBinding.MaxBufferSize = 20000000;
            netTcpBinding.MaxBufferPoolSize = 20000000;
            config.EnableProtocol(netTcpBinding);
		}
    }
}
