/*
 * Declares listing the object types tied to one Principality value; the result may be null.
 */
using RENBEBEX.BOL.Domain.Enums.Objects;
using RENBEBEX.BOL.Domain.Enums.Security;

namespace RENBEBEX.BOL.Interfaces.Repositories.Gateway.Security
{
    public interface IPrincipalityObjectTypeRepository
    {
        Task<IEnumerable<ObjectType>?> GetObjectTypesAsync(Principality principality);
    }
}
