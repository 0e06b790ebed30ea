/*
 * Turns a passthrough session id into session details. The request's session id, database and
 * server are echoed back along with the context's database id, and the user's id, role and name
 * are added when the procedure finds a session.
 */
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Interfaces.Repositories.Data.Security;
using RENBEBEX.DAL.Results.Passthrough;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace RENBEBEX.DAL.Repositories.Security
{
    public class UserPrinoNexLinkRepository : BaseRepository, IUserPrinoNexLinkRepository
    {
        public UserPrinoNexLinkRepository(Lazy<DataDBContext> lazyContext) : base(lazyContext) { }

        public Task<PassthroughSessionDetails> GetAsync(PassthroughDetails passthroughDetails, bool clearEntry)
        {
            return AsyncHelper.Async(() =>
            {
                // clearEntry is passed straight to the procedure, and only the first returned row
                // is used.
                var userSession = Context.sproc_PrinoNexLink_GetUserSession(passthroughDetails.SessionId, clearEntry).FirstOrDefault();

                var response = new PassthroughSessionDetails
                {
                    SessionId = passthroughDetails.SessionId,
                    Database = passthroughDetails.Database,
                    Server = passthroughDetails.Server,
                    DatabaseId = Context.DatabaseId,
                };

                // With no session row, IsValid, UserId, RoleId and UserName keep their defaults.
                // Callers should check IsValid rather than the other fields.
                if (userSession is not null)
                {
                    response.UserId = userSession.lMP5UserID;
                    response.RoleId = userSession.lRoleId;
                    response.UserName = userSession.sName;
                    response.IsValid = true;
                }

                return response;
            });
        }
    }
}
