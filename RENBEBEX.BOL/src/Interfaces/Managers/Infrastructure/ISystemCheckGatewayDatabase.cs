using RENBEBEX.BOL.Domain.Infrastructure;

namespace RENBEBEX.BOL.Interfaces.Managers.Infrastructure
{
    /// <summary>
    /// Health check for the gateway database connection.
    /// </summary>
    public interface ISystemCheckGatewayDatabase
    {
        /// <summary>
        /// Check status of gateway database
        /// </summary>
        /// <returns>if connection is reachable status is Success, if not "Fail", if not enabled "Unknown"</returns>
        CheckState CheckStatus();
    }
}
