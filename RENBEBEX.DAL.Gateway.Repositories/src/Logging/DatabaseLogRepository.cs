/*
 * Writes one log entry to the gateway database by passing each field of DatabaseLogEntry to the
 * context's AddDatabaseLog call inside the Async helper. Nothing is read back or returned.
 */
using RENBEBEX.BOL.Attributes;
using RENBEBEX.BOL.Domain.Logging;
using RENBEBEX.BOL.Interfaces.Repositories.Gateway.Logging;
using System;
using System.Threading.Tasks;
using static RENBEBEX.DAL.AsyncHelper;

namespace RENBEBEX.DAL.Gateway.Repositories.Logging;

[RegisterInService]
public class DatabaseLogRepository : BaseRepository, IDatabaseLogRepository
{
    public DatabaseLogRepository(Lazy<GatewayContext> lazyContext) : base(lazyContext)
    {
    }

    public Task AddAsync(DatabaseLogEntry logEntry)
    {
        return Async(() =>
        {
            // Arguments are positional, so two fields of the same type swapped here would still
            // compile but land in each other's slots.
            Context.AddDatabaseLog(
                logEntry.Message,
                logEntry.ErrorNumber,
                logEntry.Location,
                logEntry.Source,
                logEntry.Severity,
                logEntry.VersionNumber,
                logEntry.ParentId,
                logEntry.ProcessName);
        });
    }
}
