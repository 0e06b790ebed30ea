/*
 * Contract for one check: whether the given principalities hold permission on an object identified
 * by its type and id.
 */
using RENBEBEX.BOL.Domain.Users;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.BOL.Interfaces.Managers.Security
{
    public interface IObjectPermisionsAccessManager
    {
        Task<bool> CheckUserHasObjectPermissionAsync(ObjectType type, int ObjectId, UserPrincipalities userPrincipalities);
    }
}
