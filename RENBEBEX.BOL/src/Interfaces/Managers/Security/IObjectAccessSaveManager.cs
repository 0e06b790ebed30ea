using RENBEBEX.BOL.Domain.Enums.Security;
using RENBEBEX.BOL.Domain.Security;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Managers.Security
{
    /// <summary>
    /// Writes and removes object-level access entries for principalities.
    /// </summary>
    public interface IObjectAccessSaveManager
    {
        /// <summary>
        /// Save access to an object for a principality
        /// </summary>
        /// <param name="objectAccess">The details of the object being accessed.</param>
        /// <returns>Completed task.</returns>
        Task SaveAsync(ObjectAccess objectAccess);

        /// <summary>
        /// Delete object permissions for a principality
        /// </summary>
        /// <param name="principality">The principality requiring deletion</param>
        /// <param name="principalityObjectId">The id of the principality requiring acess deletion</param>
        /// <returns>Completed task.</returns>
        Task DeleteAsync(Principality principality, string principalityObjectId);
    }
}
