/*
 * Async name checks, each returning an int. They cover obligation groups, obligations and restored
 * obligations, user-defined fields and their groups for an object type, and filters.
 */
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.BOL.Interfaces.Managers
{
    public interface ICheckNameManager
    {
        Task<int> CheckForObligationGroupNameAsync(string name);
        Task<int> CheckForObligationNameAsync(string name);
        Task<int> CheckForObligationRestoreNameAsync(string name);
        Task<int> CheckForUDFNameAsync(ObjectType objectType, string name);
        Task<int> CheckForUDFGroupNameAsync(ObjectType objectType, string name);
        /// <summary>
        /// The nullable filterId allows the check to run without a specific filter.
        /// </summary>
        Task<int> CheckForFilterNameAsync(string name, int? filterId);
    }
}
