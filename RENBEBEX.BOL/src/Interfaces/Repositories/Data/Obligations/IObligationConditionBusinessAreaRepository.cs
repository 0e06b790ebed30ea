/*
 * Contract for business areas under a policy: listing and reading them by policy id, adding one
 * under a parent node, updating its name and description, and deleting it.
 */
using RENBEBEX.BOL.Domain.Obligations;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace RENBEBEX.BOL.Interfaces.Repositories.Data.Obligations
{
    public interface IObligationConditionBusinessAreaRepository
    {
        Task<IEnumerable<BusinessArea>> GetForAsync(int policyId);
        Task<BusinessArea> GetAsync(int policyId, int businessAreaId);
        Task<ObligationTypeGraphTableRow> AddAsync(string name, string description, int nodeParentId, string nodeParentType);
        Task DeleteAsync(int businessAreaId);
        Task UpdateAsync(int businessAreaId, string name, string description);
    }
}
