// Stand-in for the Windows service control manager, which Mono lacks (its ServiceController throws
// NotImplementedException on Linux). On Windows every call goes to System.ServiceProcess.ServiceController.
// Under Mono the service counts as Running while its WCF port (TcpPort in ServiceConfig.xml) accepts a
// connection on localhost, else Stopped; starting, stopping and custom commands are left to the service's
// own start command and raise InvalidOperationException, which the manager reports.
using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.ServiceProcess;

namespace RENBEBEX.MPService.Manager
{
    public class ServiceController : IDisposable
    {
        /// <summary>
        /// Mono is detected once a process by the presence of the Mono.Runtime type.
        /// </summary>
        private static readonly bool _isMono = Type.GetType("Mono.Runtime") != null;
        /// <summary>
        /// Null under Mono; every member branches on this field rather than on _isMono.
        /// </summary>
        private readonly System.ServiceProcess.ServiceController _windowsController;
        private readonly string _serviceName;

        public ServiceController(string name)
        {
            _serviceName = name;
            // Under Mono no host controller is made, so the name only appears in messages.
            if (!_isMono)
            {
                _windowsController = new System.ServiceProcess.ServiceController(name);
            }
        }

        public ServiceControllerStatus Status
        {
            get
            {
                if (_windowsController != null)
                {
                    return _windowsController.Status;
                }

                // Each read opens a new connection and nothing is cached, which is why Refresh has
                // no work to do under Mono.
                try
                {
                    using (var client = new TcpClient())
                    {
                        // A refused or unreachable port throws SocketException and reads as
                        // Stopped; any other exception is not caught here.
                        client.Connect("localhost", frmMain.ConfigFile.TcpPort);
                        return ServiceControllerStatus.Running;
                    }
                }
                catch (SocketException)
                {
                    return ServiceControllerStatus.Stopped;
                }
            }
        }

        public bool CanStop
        {
            // Under Mono this probes the port, so it is true whenever the service accepts a
            // connection.
            get { return _windowsController != null ? _windowsController.CanStop : Status == ServiceControllerStatus.Running; }
        }

        public void Refresh()
        {
            _windowsController?.Refresh();
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            if (_windowsController != null)
            {
                _windowsController.WaitForStatus(desiredStatus, timeout);
                return;
            }

            // Under Mono each pass probes the port and then sleeps 250 ms, so the wait can run
            // past the timeout by one sleep and one probe.
            var waited = Stopwatch.StartNew();
            while (Status != desiredStatus)
            {
                if (waited.Elapsed > timeout)
                {
                    // Throws the same exception type the Windows controller throws, so callers
                    // catch a single type on both platforms.
                    throw new System.ServiceProcess.TimeoutException("Timed out waiting for service '" + _serviceName + "' to reach " + desiredStatus + ".");
                }
                System.Threading.Thread.Sleep(250);
            }
        }

        public void Start()
        {
            HostOnly().Start();
        }

        public void Stop()
        {
            HostOnly().Stop();
        }

        public void ExecuteCommand(int command)
        {
            HostOnly().ExecuteCommand(command);
        }

        public void Dispose()
        {
            _windowsController?.Dispose();
        }

        /// <summary>
        /// Start, Stop and ExecuteCommand share this check, so all three give the same message when
        /// there is no host controller.
        /// </summary>
        private System.ServiceProcess.ServiceController HostOnly()
        {
            if (_windowsController == null)
            {
                throw new InvalidOperationException("There is no service control manager on this machine: start or stop service '" + _serviceName + "' with its own start command.");
            }
            return _windowsController;
        }
    }
}
