/*
 * Adds a log entry of a given type for an object, recording the caller's principalities.
 */
using RENBEBEX.BOL.Domain.Enums.ObjectLogs;
using RENBEBEX.BOL.Domain.Users;
using System.Threading.Tasks;
using ObjectType = RENBEBEX.BOL.Domain.Enums.Objects.ObjectType;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.ObjectLogs
{
    public interface IObjectLogRepository
    {
        Task AddAsync(ObjectType objectType, long objectId, LogEntryType logEntryType, UserPrincipalities userPrincipalities);
    }
}
