/*
 * Name checks for obligations, obligation groups, user-defined fields and their groups per object
 * type, filters and obligation restores, each returning an int for the given name.
 */
using System.Threading.Tasks;
using RENBEBEX.BOL.Domain.Enums.Objects;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data
{
    public interface ICheckNameRepository
    {
        Task<int> CheckForObligationGroupNameAsync(string name);
        Task<int> CheckForObligationNameAsync(string name);
        Task<int> CheckForUDFNameAsync(ObjectType objectType, string name);
        Task<int> CheckForUDFGroupNameAsync(ObjectType objectType, string name);
        Task<int> CheckForFilterNameAsync(string name, int? filterId);
        Task<int> CheckForObligationRestoreNameAsync(string name);
    }
}
