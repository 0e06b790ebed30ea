/*
 * Resolves a passthrough session into user details. The session ID goes to a stored procedure, and
 * the first returned row, if there is one, fills the user fields. The result always echoes the
 * request's session, database and server, plus the context's database ID.
 */
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Security;

using System;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Security
{
    public class UserPrinoNexLinkRespoitory : BaseRepository, IUserPrinoNexLinkRepository
    {
        public UserPrinoNexLinkRespoitory(Lazy<DataDBContext> lazyContext) : base(lazyContext)
        {
        }

        public Task<PassthroughSessionDetails> GetAsync(PassthroughDetails passthroughDetails, bool clearEntry)
        {
            return AsyncHelper.Async(() =>
            {
                // clearEntry is passed straight to the procedure; FirstOrDefault gives the first
                // row, or null when none come back.
                var response = Context.sproc_PrinoNexLink_GetUserSession(passthroughDetails.SessionId, clearEntry).FirstOrDefault();

                var details = new PassthroughSessionDetails
                {
                    SessionId = passthroughDetails.SessionId,
                    Database = passthroughDetails.Database,
                    Server = passthroughDetails.Server,
                    DatabaseId = Context.DatabaseId
                };

                // With no row, IsValid is never set to true and the user fields stay unset, so
                // callers get a non-null result they must check.
                if (response != null)
                {
                    details.UserId = response.lMP5UserID;
                    details.RoleId = (int)response.lRoleId;
                    details.UserName = response.sName;
                    details.IsValid = true;
                }

                return details;
            });
        }
    }
}
