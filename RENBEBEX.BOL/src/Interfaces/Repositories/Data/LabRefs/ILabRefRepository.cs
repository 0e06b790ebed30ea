using System.Collections.Generic;
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Infrastructure;
using RENBEBEX.BOL.Domain.LabReferences;
using RENBEBEX.BOL.Domain.Users;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.LabRefs
{
    /// <summary>
    /// Looks up, searches, creates, resolves and updates lab references, each identified by an int
    /// id and a reference string.
    /// </summary>
    public interface ILabRefRepository
    {
        /// <summary>
        /// Returns the Reference (e.g. ALS) of a Lb Ref, e.g ALSAu123456
        /// </summary>
        /// <param name="labRefId"></param>
        /// <returns></returns>
        Task<LabReference> GetAsync(int labRefId);

        /// <summary>
        /// Nullable result, so a reference that does not match yields no id rather than a value.
        /// </summary>
        Task<int?> GetIdByLabReferenceAsync(string labRef);

        /// <summary>
        /// Returns id and reference pairs matching part of a reference, capped by the given maximum
        /// count.
        /// </summary>
        Task<IEnumerable<KeyValuePair<int, string>>> GetByPartialReferenceAsync(string searchString, int maxResults);

        /// <summary>
        /// Returns the Lb Ref ID associated with the given LabReference or creates one if not
        /// </summary>
        /// <param name="labRef">e.g. ALSAu12345/22</param>
        Task<int> CheckAndCreateAsync(string labRef, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Resolves a lab reference to a batch, e.g. AU123345/22 -> ALSAu123345/22 - Optionally locks all checked samples to the record, while not locking checked samples to previous lab  
        /// </summary>
        /// <param name="userPrincipalities"></param>
        /// <param name="originalReference"></param>
        /// <param name="newReference"></param>
        /// <returns></returns>
        Task ResolveAsync(UserPrincipalities userPrincipalities, string originalReference, string newReference);

        /// <summary>
        /// Resolves the Lab reference for a data entry batch but does not specify, which reference from the batch has been resolved - this method does not create any lab reference locks
        /// </summary>
        /// <param name="userPrincipalities"></param>
        /// <param name="originalReference"></param>
        /// <param name="newReference"></param>
        /// <param name="batchId"></param>
        /// <returns></returns>
        Task ResolveAsync(UserPrincipalities userPrincipalities, string originalReference, string newReference, int batchId);

        /// <summary>
        /// Takes the caller's principalities so the change can be attributed to a user.
        /// </summary>
        Task UpdateAsync(LabReference labRef, UserPrincipalities userPrincipalities);

        /// <summary>
        /// Lists objects associated with the lab reference, for example before it is changed.
        /// </summary>
        Task<IEnumerable<AssociatedObject>> GetAssociationsAsync(int labRefId);

        /// <summary>
        /// Looks up by the full reference string, whereas the method above takes the id.
        /// </summary>
        Task<LabReference> GetByReferenceAsync(string labRef);
    }
}
