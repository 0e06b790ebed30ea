using RENBEBEX.BOL.Domain.Infrastructure;

namespace RENBEBEX.BOL.Interfaces.Managers.Infrastructure
{
    /// <summary>
    /// Health check across all data databases.
    /// </summary>
    public interface ISystemCheckDataDatabases
    {
        /// <summary>
        /// Check status of data databases
        /// </summary>
        /// <returns>Proportion of connected: if all expected connections are reachable status is Success, if some are Warn, if none are Fail, if not enabled is Unknown</returns>
        DataDatabaseCheckState CheckStatus();
    }
}
