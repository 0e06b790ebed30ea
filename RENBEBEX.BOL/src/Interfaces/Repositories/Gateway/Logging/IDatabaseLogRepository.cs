using RENBEBEX.BOL.Domain.Logging;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Logging
{
    /// <summary>
    /// Defines the behaviour of a repository for adding database log entries to a Gateway database
    /// </summary>
    public interface IDatabaseLogRepository
    {
        /// <summary>
        /// Writes a single log entry.
        /// </summary>
        Task AddAsync(DatabaseLogEntry logEntry);
    }
}
