/*
 * Stores a log entry by passing its fields to the context's AddDatabaseLog inside a Task from
 * AsyncHelper.Async, and returns no value.
 */
using RENBEBEX.BOL.Attributes;
using RENBEBEX.BOL.Domain.Logging;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Logging;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Logging
{
    [RegisterInService]
    public class DatabaseLogRepository : BaseRepository, IDatabaseLogRepository
    {
        public DatabaseLogRepository(Lazy<DataDBContext> lazyContext) : base(lazyContext)
        {
        }

        public Task AddAsync(DatabaseLogEntry logEntry)
        {
            return AsyncHelper.Async(() => {

                // The arguments are positional and must stay in the order in which AddDatabaseLog
                // declares its parameters.
                Context.AddDatabaseLog(logEntry.Message, logEntry.ErrorNumber,
                                                          logEntry.Location, logEntry.Source, logEntry.Severity,
                                                          logEntry.VersionNumber, logEntry.ParentId, logEntry.ProcessName);

                return;
                });
        }
    }
}
