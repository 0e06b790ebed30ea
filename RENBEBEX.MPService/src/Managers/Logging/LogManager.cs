/*
 * Writes log entries through the injected logger factory, pushes them to every connected SignalR
 * client, and keeps a short in-memory list of recent entries that can be fetched newest first.
 * Every Error, Warning, Information and Debug overload formats its message and hands it to
 * LogAsync. LogAsync returns the entry's UTC time, so a caller can pass that value back later as
 * the start time of a follow-up entry. The constructor reads the directory of the NLog "logfile"
 * target, which GetLogFiles and GetLogFileAsync use to list log files and parse them back into
 * activity records. The verbose flag decides whether Debug entries are broadcast and kept.
 */
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using RENBEBEX.MPService.Domain.Databases;
using RENBEBEX.MPService.Interfaces.Managers.Logging;
using RENBEBEX.MPService.Models.Responses.Logging;
using RENBEBEX.MPService.Interfaces.Services.Hubs;
using RENBEBEX.MPService.Services.Hubs;

namespace RENBEBEX.MPService.Managers.Logging
{
    public class LogManager : ILogManager, IDisposable
    {
        private readonly IHubContext<NotificationHub, IHubClient> _hubContext;
        private readonly ILoggerFactory _loggerFactory;
        private bool _disposedValue;
        private bool _verboseLogging;
        private string? _logDirectory;
        /// <summary>
        /// Bounded to 50 items, so Add would block once 50 are held; LogAsync trims the collection
        /// before adding to avoid that. The default backing store is a FIFO queue, so TryTake
        /// removes the oldest entry.
        /// </summary>
        private readonly BlockingCollection<RecentActivityResponse> _recentActivities = new(50);
        private readonly object _verboseLock = new();

        // NLog configuration is unstable, adding attributes for exclusion
        [ExcludeFromCodeCoverage]
        public LogManager(IHubContext<NotificationHub, IHubClient> hubContext, ILoggerFactory loggerFactory) 
        {
            _hubContext = hubContext;
            _loggerFactory = loggerFactory;

            // If there is no NLog configuration or no target named "logfile", _logDirectory stays
            // null and both file-reading methods return empty results.
            var fileTarget = NLog.LogManager.Configuration?.FindTargetByName<NLog.Targets.FileTarget>("logfile");
            if (fileTarget != null)
            {
                var fileName = fileTarget.FileName?.ToString();
                if (fileName != null)
                {
                    // Expands the ${basedir} layout token, in any letter case, to the application
                    // base directory so the path can be used on disk.
                    fileName = fileName.Replace("${basedir}", AppDomain.CurrentDomain.BaseDirectory, StringComparison.CurrentCultureIgnoreCase);
                    // Turns every separator into the platform's own, so a path written for Windows
                    // also works on Unix and the reverse.
                    if (Path.DirectorySeparatorChar == '/')
                    {
                        fileName = fileName.Replace(@"\", "/", StringComparison.CurrentCultureIgnoreCase);
                    }
                    else
                    {
                        fileName = fileName.Replace("/", @"\", StringComparison.CurrentCultureIgnoreCase);
                    }
                    // Collapses doubled separators, such as the one left when the base directory
                    // ends in a separator and the configured path starts with one: "C:\app\" +
                    // "\logs\x.log" gives "C:\app\\logs\x.log", which becomes "C:\app\logs\x.log".
                    fileName = fileName.Replace($@"{Path.DirectorySeparatorChar}{Path.DirectorySeparatorChar}", $@"{Path.DirectorySeparatorChar}", StringComparison.CurrentCultureIgnoreCase);
                    // Keeps only the directory part, because file listing and reading work against
                    // the folder rather than one file.
                    _logDirectory = Path.GetDirectoryName(fileName);
                }
            }
        }

        public IEnumerable<RecentActivityResponse> GetRecentActivities()
        {
            // Takes a snapshot in queue order, oldest first, then reverses it so the newest entry
            // comes first.
            return _recentActivities.ToImmutableList().Reverse();
        }

        public bool GetVerboseLogging()
        {
            lock (_verboseLock)
            {
                return _verboseLogging;
            }
        }

        public Task SetVerboseLoggingAsync(bool state)
        {
            lock (_verboseLock)
            { 
                _verboseLogging = state;
            }
            // The client notification is sent after the lock is released, so the lock is never
            // held across the await.
            return _hubContext.Clients.All.VerboseUpdatedAsync(state);
        }

        /// <summary>
        /// All overloads format message with the invariant culture as a composite format string.
        /// Literal braces in message must therefore be doubled, and unbalanced braces make
        /// string.Format throw before anything is logged.
        /// </summary>
        public Task<DateTime> ErrorAsync<TArea>(Database? database, string message, params object[] args)
        {
            return LogAsync<TArea>(LogLevel.Error, string.Format(CultureInfo.InvariantCulture, message, args), null, database, null);
        }

        public Task<DateTime> ErrorAsync<TArea>(Database? database, DateTime startDateTime, string message, params object[] args)
        {
            return LogAsync<TArea>(LogLevel.Error, string.Format(CultureInfo.InvariantCulture, message, args), null, database, startDateTime);
        }

        public Task<DateTime> ErrorAsync<TArea>(Database? database, Exception exception, string message, params object[] args)
        {
            return LogAsync<TArea>(LogLevel.Error, string.Format(CultureInfo.InvariantCulture, message, args), exception, database, null);
        }

        public Task<DateTime> ErrorAsync<TArea>(Exception exception, DateTime startDateTime, string message, params object[] args)
        {
            return LogAsync<TArea>(LogLevel.Error, string.Format(CultureInfo.InvariantCulture, message, args), exception, null, startDateTime);
        }

        public Task<DateTime> ErrorAsync<TArea>(Database? database, Exception exception, DateTime startDateTime, string message, params object[] args)
        {
            return LogAsync<TArea>(LogLevel.Error, string.Format(CultureInfo.InvariantCulture, message, args), exception, database, startDateTime);
        }

        public Task<DateTime> WarningAsync<TArea>(Database? database, string message, params object[] args)
        {
            return LogAsync<TArea>(LogLevel.Warning, string.Format(CultureInfo.InvariantCulture, message, args), null, database, null);
        }

        public Task<DateTime> WarningAsync<TArea>(string message, params object[] args)
        {
            return LogAsync<TArea>(LogLevel.Warning, string.Format(CultureInfo.InvariantCulture, message, args), null, null, null);
        }

        public Task<DateTime> InformationAsync<TArea>(Database? database, DateTime startDateTime, string message, params object[] args)
        {
            return LogAsync<TArea>(LogLevel.Information, string.Format(CultureInfo.InvariantCulture, message, args), null, database, startDateTime);
        }

        public Task<DateTime> InformationAsync<TArea>(Database? database, string message, params object[] args)
        {
            return LogAsync<TArea>(LogLevel.Information, string.Format(CultureInfo.InvariantCulture, message, args), null, database, null);
        }

        public Task<DateTime> InformationAsync<TArea>(DateTime startDateTime, string message, params object[] args)
        {
            return LogAsync<TArea>(LogLevel.Information, string.Format(CultureInfo.InvariantCulture, message, args), null, null, startDateTime);
        }

        public Task<DateTime> InformationAsync<TArea>(string message, params object[] args)
        {
            return LogAsync<TArea>(LogLevel.Information, string.Format(CultureInfo.InvariantCulture, message, args), null, null, null);
        }

        public Task<DateTime> DebugAsync<TArea>(Database? database, DateTime startDateTime, string message, params object[] args)
        {
            return LogAsync<TArea>(LogLevel.Debug, string.Format(CultureInfo.InvariantCulture, message, args), null, database, startDateTime);
        }

        public Task<DateTime> DebugAsync<TArea>(Database? database, string message, params object[] args)
        {
            return LogAsync<TArea>(LogLevel.Debug, string.Format(CultureInfo.InvariantCulture, message, args), null, database, null);
        }

        public Task<DateTime> DebugAsync<TArea>(string message, params object[] args)
        {
            return LogAsync<TArea>(LogLevel.Debug, string.Format(CultureInfo.InvariantCulture, message, args), null, null, null);
        }

        public Task<DateTime> DebugAsync<TArea>(DateTime startDateTime, string message, params object[] args)
        {
            return LogAsync<TArea>(LogLevel.Debug, string.Format(CultureInfo.InvariantCulture, message, args), null, null, startDateTime);
        }

        /// <summary>
        /// Builds one activity record and writes it to the category logger for TArea. It broadcasts
        /// and stores the record only for non-Debug levels, or for Debug when verbose logging is
        /// on. It returns the record's EndDateTime, which is the UTC time the record was built.
        /// </summary>
        public async Task<DateTime> LogAsync<TArea>(LogLevel logLevel, string message, Exception? exception, Database? database, DateTime? startDateTime)
        {
             // When an exception is given, its message is appended after " - ", and its stack
             // trace travels in a separate field.
             var logMessage = new RecentActivityResponse
            {
                Message = exception == null
                    ? message
                    : message + " - " + exception.Message,
                EndDateTime = DateTime.UtcNow,
                LogLevel = logLevel,
                DatabaseName = database?.ToString(),
                StartDateTime = startDateTime,
                StackTrace = exception?.StackTrace
            };

            var logger = _loggerFactory.CreateLogger<TArea>();
            // The object is logged as one structured property. GetLogFileAsync expects each file
            // line to hold it as JSON under Properties.RecentActivityResponse.
            logger.Log(logLevel, exception, "{@RecentActivityResponse}", logMessage);

            // The logger receives every level. This check only controls broadcasting and the
            // in-memory list, so Debug entries stay out of both unless verbose logging is on.
            if (_verboseLogging || logLevel != LogLevel.Debug)
            {
                await _hubContext.Clients.All.LogActivityAsync(logMessage).ConfigureAwait(false);

                // Once the count reaches 50, the oldest entries are removed until 40 remain. For
                // example, 50 items drop to 40, and the Add then makes 41. This keeps Add below
                // capacity so it does not block.
                if (_recentActivities.Count >= 50)
                {
                    while (_recentActivities.Count > 40)
                    {
                        _recentActivities.TryTake(out _);
                    }
                }
                _recentActivities.Add(logMessage);
            }

            return logMessage.EndDateTime;
        }

        // hard to test
        [ExcludeFromCodeCoverage]
        public IEnumerable<string> GetLogFiles()
        {
            // Returns bare file names, without directories, sorted descending by name.
            if (!string.IsNullOrEmpty(_logDirectory))
            {
                return Directory.GetFiles(_logDirectory).Select(x => Path.GetFileName(x)).OrderByDescending(x => x);
            }
            // Returns an empty sequence when no log directory was resolved from the NLog
            // configuration.
            return [];
        }

        // hard to test
        [ExcludeFromCodeCoverage]
        public async Task<IEnumerable<RecentActivityResponse>> GetLogFileAsync(string fileName)
        {
            List<RecentActivityResponse> activity = [];
            if (!string.IsNullOrEmpty(_logDirectory) && File.Exists(Path.Combine(_logDirectory, fileName)))
            {
                string? content;
                // FileShare.ReadWrite lets the file be read while the logger still has it open for
                // writing.
                using (var fs = File.Open(Path.Combine(_logDirectory, fileName), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (var sr = new StreamReader(fs))
                {
                    content = await sr.ReadToEndAsync().ConfigureAwait(false);
                }

                if (content != null)
                {
                    // Each line is parsed on its own as JSON. Lines that deserialize to null or
                    // lack the nested record are skipped, and a line that is not valid JSON makes
                    // the deserializer throw.
                    var lineReader = content.AsSpan().EnumerateLines();
                    foreach (var line in lineReader)
                    {
                        var activityLog = JsonConvert.DeserializeObject<ActivityLogObject>(line.ToString());
                        if (activityLog != null && activityLog.Properties != null && activityLog.Properties.RecentActivityResponse != null)
                        {
                            activity.Add(activityLog.Properties.RecentActivityResponse);
                        }
                    }
                }
            }
            // Records are returned newest first, by the time each entry was logged.
            return activity.OrderByDescending(x => x.EndDateTime);
        }

        // hard to test
        [ExcludeFromCodeCoverage]
        protected virtual void Dispose(bool disposing)
        {
            // Guards against a second dispose. The collection is disposed only on the explicit
            // path, not during finalization.
            if (!_disposedValue)
            {
                if (disposing)
                {
                    _recentActivities.Dispose();
                }

                _disposedValue = true;
            }
        }

        //hard to test
        [ExcludeFromCodeCoverage]
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
