using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.LabReferences;
using RENBEBEX.BOL.Domain.Users;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.LabRefs
{
    /// <summary>
    /// Lab references must be linked to at least one site or survey event.
    /// </summary>
    public interface ILabRefManager
    {
        /// <summary>Should be run on commit to ensure that at least one site or survey event association exists</summary>
        /// <returns>Id if successful, exception if association rule is violated</returns>
        Task<int> CheckAndCreateAsync(string labRef, UserPrincipalities userPrincipalities);
        Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int labRefId);
        Task<LabReference> GetAsync(int labRefId);
        /// <summary>
        /// maxResults caps how many matches are returned.
        /// </summary>
        Task<IEnumerable<KeyValuePair<int, string>>> GetByPartialReferenceAsync(string searchString, int maxResults);
        Task<LabReference> GetByReferenceAsync(string labRef);

        /// <summary>Shouldn't be run - update with Edit Site Page</summary>
        /// <returns>Id</returns>
        Task<int> UpdateAsync(LabReference sample, UserPrincipalities userPrincipalities);
    }
}
