/*
 * Contract for obligation policies: listing, reading, adding with a name and description, updating
 * and deleting; adding returns a graph table row, as the business area add does.
 */
using RENBEBEX.BOL.Domain.Obligations;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations
{
    public interface IObligationPolicyRepository
    {
        Task<IEnumerable<Policy>> GetAllAsync();
        Task<Policy> GetAsync(int policyId);
        Task<ObligationTypeGraphTableRow> AddAsync(string name, string description);
        Task DeleteAsync(int policyId);
        Task UpdateAsync(int policyId, string name, string description);
    }
}
