/*
 * Records an audit log entry for an object by passing the object type, object id, entry type and
 * acting user's id to a context method, run inside AsyncHelper.Async.
 */
using System.Threading.Tasks;
using RENBEBEX.BOL;
using RENBEBEX.BOL.Domain.Enums.ObjectLogs;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.BOL.Extensions;
using RENBEBEX.BOL.Interfaces.Repositories.Data.ObjectLogs;

namespace RENBEBEX.DAL.Repositories.ObjectLogs
{
    public class ObjectLogRepository : BaseRepository, IObjectLogRepository
    {
        public ObjectLogRepository(System.Lazy<DataDBContext> lazyContent)
            : base(lazyContent)
        {
        }

        public Task AddAsync(RENBEBEX.BOL.Domain.Enums.Objects.ObjectType objectType, long objectId, LogEntryType logEntryType, UserPrincipalities userPrincipalities)
        {
            return AsyncHelper.Async(() =>
            {
                // A None entry type writes nothing, and the returned task still completes
                // normally.
                if (logEntryType == LogEntryType.None)
                    return;

                // Both enums are passed as their int codes.
                Context.AddObjectLog((int)objectType, objectId, (int)logEntryType, userPrincipalities.GetUpdateDesktopUserId());
            });
        }
    }
}
