/*
 * Declares a single asynchronous write that stores one DatabaseLogEntry, with no read method.
 */
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Logging;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Logging
{
    public interface IDatabaseLogRepository
    {
        Task AddAsync(DatabaseLogEntry logEntry);
    }
}
