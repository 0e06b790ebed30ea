/*
 * Filters and translates roles from either Role objects or Guid-name pairs, returning Role objects
 * in both cases.
 */
using RENBEBEX.BOL.Domain.Security;

namespace RENBEBEX.PrinoNex.Interfaces.Services.Roles
{
    public interface IRoleService
    {
        IEnumerable<Role> FilterAndTranslateRoles(IEnumerable<Role> roles);
        IEnumerable<Role> FilterAndTranslateRoles(IEnumerable<KeyValuePair<Guid, string>> roles);
    }
}
