/*
 * Stores one byte value per gateway flag in tblGatewayFlags, keyed by the flag cast to a byte,
 * through the shared Gateway context. AddOrUpdate ties the parts together: FlagExists chooses
 * between Update and Add, and each of those saves immediately.
 */
using RENBEBEX.BOL.Enums;
using RENBEBEX.DAL.Gateway;
using System.Linq;
using RENBEBEX.DAL.Gateway.Entities.Upgrades;
using RENBEBEX.BOL.Domain.Enums.Upgrades;

namespace RENBEBEX.BOL.EF_Repositories
{
    public class GatewayFlagRepository : BaseGatewayRepository
    {
        public bool FlagExists(GatewayFlag flag)
        {
            var flagId = (byte)flag;
            return Gateway.tblGatewayFlags.Any(f => f.FlagID == flagId);
        }

        public int GetValue(GatewayFlag flag)
        {
            var flagId = (byte)flag;
            var existingFlag = Gateway.tblGatewayFlags.FirstOrDefault(f => f.FlagID == flagId);

            // A missing flag reads as 0, the same as a flag stored with value 0; FlagExists tells
            // the two apart.
            return existingFlag?.ValueID ?? 0;
        }

        public void Add(GatewayFlag flag, byte value)
        {
            var newFlag = new tblGatewayFlag();
            newFlag.FlagID = (byte)flag;
            newFlag.ValueID = value;
            Gateway.tblGatewayFlags.Add(newFlag);
            Gateway.SaveChanges();
        }

        public void Update(GatewayFlag flag, byte value)
        {
            var flagId = (byte) flag;
            var existingFlag = Gateway.tblGatewayFlags.FirstOrDefault(x => x.FlagID == flagId);

            // When no row matches, nothing is changed and the SaveChanges below has nothing of
            // this method's to write.
            if (existingFlag != null)
            {
                existingFlag.ValueID = value;
            }

            Gateway.SaveChanges();
        }

        public void AddOrUpdate(GatewayFlag flag, byte value)
        {
            if (FlagExists(flag))
            {
                Update(flag, value);
            }
            else
            {
                Add(flag, value);
            }
        }
    }
}
