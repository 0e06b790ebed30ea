using System;
using System.Collections.Generic;
using System.Linq;
using RENBEBEX.DAL.Gateway;

namespace RENBEBEX.BOL.EF_Repositories
{
    /// <summary>
    /// We don't store this log in the main databaseses -- so there will not be a Partial dealing with entities for this.
    /// </summary>
    public class UserActivityRepository : BaseGatewayRepository
    {
        public UserActivityRepository(GatewayContext pGateway)
            : base(pGateway)
        {
        }

        /// <summary>
        /// The log is read through the gateway context, not the main data database.
        /// </summary>
        public List<usp_GetUserActivityLog_Result> GetUserActivityLog(Guid userGuid)
        {
            var result = Gateway.usp_GetUserActivityLog(userGuid).ToList();
            return result;
        }

        /// <summary>
        /// The seconds value is passed straight to the stored procedure, which decides how far back
        /// a user still counts as active.
        /// </summary>
        public List<usp_GetCurrentActivityForOnlineUsers_Result> GetLastActivityForEachActiveUser(int secondsSinceLastActive)
        {
            var result = Gateway.usp_GetCurrentActivityForOnlineUsers(secondsSinceLastActive).ToList();
            return result;
        }

        /// <summary>
        /// Writes one activity row through a stored procedure, with no SaveChanges involved.
        /// </summary>
        public void LogActivityToDb(Guid userId, string activity, string parameters, string pageUrl)
        {
            Gateway.usp_LogUserActivity(userId, activity, parameters, pageUrl);
        }
    }
}
