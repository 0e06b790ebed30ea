/*
 * Writes log entries at the error, warning, information and debug levels. Each method takes a
 * TArea type argument, and callers pass their own class, as DatabaseApiController does. Messages
 * use composite format placeholders such as "{0}", which are filled from args. It also controls
 * the verbose logging setting and reads recent activity and stored log files.
 */
namespace RENBEBEX.MPService.Interfaces.Managers.Logging;

using RENBEBEX.MPService.Domain.Databases;
using RENBEBEX.MPService.Models.Responses.Logging;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

public interface ILogManager
{
    /// <summary>
    /// Returns recent activity entries in the same response shape that GetLogFileAsync returns for
    /// a single log file.
    /// </summary>
    IEnumerable<RecentActivityResponse> GetRecentActivities();
    bool GetVerboseLogging();
    Task SetVerboseLoggingAsync(bool state);
    IEnumerable<string> GetLogFiles();
    Task<IEnumerable<RecentActivityResponse>> GetLogFileAsync(string fileName);
    /// <summary>
    /// Each overload can be tied to a Database, an Exception, a startDateTime, or a mix of these,
    /// and every one returns a DateTime when it completes.
    /// </summary>
    Task<DateTime> ErrorAsync<TArea>(Database database, string message, params object[] args);
    Task<DateTime> ErrorAsync<TArea>(Exception exception, DateTime startDateTime, string message, params object[] args);
    Task<DateTime> ErrorAsync<TArea>(Database database, DateTime startDateTime, string message, params object[] args);
    Task<DateTime> ErrorAsync<TArea>(Database database, Exception exception, string message, params object[] args);
    Task<DateTime> ErrorAsync<TArea>(Database database, Exception exception, DateTime startDateTime, string message, params object[] args);
    Task<DateTime> WarningAsync<TArea>(Database database, string message, params object[] args);
    Task<DateTime> WarningAsync<TArea>(string message, params object[] args);
    Task<DateTime> InformationAsync<TArea>(Database database, DateTime startDateTime, string message, params object[] args);
    Task<DateTime> InformationAsync<TArea>(Database database, string message, params object[] args);
    Task<DateTime> InformationAsync<TArea>(DateTime startDateTime, string message, params object[] args);
    Task<DateTime> InformationAsync<TArea>(string message, params object[] args);
    Task<DateTime> DebugAsync<TArea>(Database database, string message, params object[] args);
    Task<DateTime> DebugAsync<TArea>(string message, params object[] args);
    Task<DateTime> DebugAsync<TArea>(System.DateTime startDateTime, string message, params object[] args);
    Task<DateTime> DebugAsync<TArea>(Database database, DateTime startDateTime, string message, params object[] args);
}
