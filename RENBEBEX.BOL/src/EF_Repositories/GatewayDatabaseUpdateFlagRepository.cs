/*
 * Records which gateway flags have been applied to each data database as rows in
 * tblDatabaseUpdateFlags, keyed by database id and the flag cast to a byte, through the Gateway
 * context from BaseGatewayRepository.
 */
using RENBEBEX.BOL.Enums;
using RENBEBEX.DAL.Gateway;
using System.Linq;
using RENBEBEX.DAL.Gateway.Entities.Upgrades;
using RENBEBEX.BOL.Domain.Enums.Upgrades;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class GatewayDatabaseUpdateFlagRepository : BaseGatewayRepository
    {
        public bool IsFlagSet(int databaseId, GatewayFlag flag)
        {
            var flagValue = (byte)flag;
            return Gateway.tblDatabaseUpdateFlags.Any(x => x.lDatabaseID == databaseId && x.FlagID == flagValue);
        }

        /// <summary>
        /// Inserts and saves at once without consulting IsFlagSet, so checking first is left to the
        /// caller.
        /// </summary>
        public void Add(int databaseId, GatewayFlag flag)
        {
            var newFlag = new tblDatabaseUpdateFlag();
            newFlag.FlagID = (byte)flag;
            newFlag.lDatabaseID = databaseId;
            Gateway.tblDatabaseUpdateFlags.Add(newFlag);
            Gateway.SaveChanges();
        }
    }
}
