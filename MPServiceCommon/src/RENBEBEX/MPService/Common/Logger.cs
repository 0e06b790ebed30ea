namespace RENBEBEX.MPService.Common
{
    using NLog;
    using NLog.Config;
    using NLog.Targets;

    /// <summary>
    /// Writes the service's log, logs\monitorproservice.log in the program's folder, one entry a line
    /// as number|date|LEVEL|logger|message, the form the manager's LogFileParser reads. A call
    /// without a level logs at Info.
    /// </summary>
    public class Logger
    {
        private static readonly object _configLock = new object();
        private readonly NLog.Logger _logger;

        public Logger()
        {
            lock (_configLock)
            {
                if (LogManager.Configuration == null || LogManager.Configuration.FindTargetByName("monitorproservice") == null)
                {
                    var config = LogManager.Configuration ?? new LoggingConfiguration();
                    var file = new FileTarget("monitorproservice")
                    {
                        FileName = "${basedir}/logs/monitorproservice.log",
                        Layout = "${counter}|${longdate}|${level:uppercase=true}|${logger}|${replace-newlines:replacement= :${message}}"
                    };
                    config.AddRule(LogLevel.Trace, LogLevel.Fatal, file);
                    LogManager.Configuration = config;
                }
            }

            _logger = LogManager.GetLogger("MonitorProService");
        }

        public void Write(string message, LogLevel level = null)
        {
            _logger.Log(level ?? LogLevel.Info, message);
        }
    }
}
