/*
 * Declares synchronous reads and writes of GatewayFlag values: an existence check, an int read,
 * and Add, Update or AddOrUpdate.
 */
using RENBEBEX.BOL.Domain.Enums.Upgrades;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Upgrades
{
    public interface IGatewayFlagRepository
    {
        bool FlagExists(GatewayFlag flag);
        /// <summary>
        /// Values are read as int, while all three writes take a byte.
        /// </summary>
        int GetValue(GatewayFlag flag);
        void Add(GatewayFlag flag, byte value);
        void Update(GatewayFlag flag, byte value);
        void AddOrUpdate(GatewayFlag flag, byte value);
    }
}
