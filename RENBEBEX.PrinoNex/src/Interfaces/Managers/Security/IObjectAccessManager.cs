/*
 * Two overloads take a sequence of either associated-object responses or object audit log entries,
 * together with the user's principalities and a database id. Each returns a sequence of the same
 * element type it was given.
 */
using RENBEBEX.BOL.Domain.ObjectLog;
using RENBEBEX.BOL.Domain.Security;
using RENBEBEX.BOL.Domain.Users;
using RENBEBEX.PrinoNex.Models.Responses.Objects;

namespace RENBEBEX.PrinoNex.Interfaces.Managers.Security;

public interface IObjectAccessManager
{
    Task<IEnumerable<AssociatedObjectResponse>> CheckObjectAccessAsync(
            IEnumerable<AssociatedObjectResponse> objectResponses, 
            UserPrincipalities userPrincipalities,
            int databaseId);
    Task<IEnumerable<ObjectAuditLog>> CheckObjectAccessAsync(IEnumerable<ObjectAuditLog> logEntries, UserPrincipalities userPrincipalities, int databaseId);
}
